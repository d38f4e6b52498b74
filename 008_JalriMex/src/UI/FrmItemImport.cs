/*
 * Hosts the item import dialog: a four-tab header whose selection loads a child form into the
 * container panel. Each child's ValueChanged is forwarded through this form's own ValueChanged,
 * after which this form closes. The chosen tab is saved under ITEMIMPORTTAB in the settings and
 * restored on Load. For the CYVIBEX and SHPOP product types only tabs 2 and 3 are labelled, and
 * tab 3 opens a different child form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public class FrmItemImport : FrmBase
    {
        public Panel header;
        private Panel container;
        private TabControlEx tab;
        private Label label1;
        private TitleEx titleEx1;
        public event EventHandler ValueChanged;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Copied to the UI01 visibility of the bill and data child forms when they are created.
        /// </summary>
        public bool visible_menus = true;

        public FrmItemImport()
        {
            InitializeComponent();

            if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.CYVIBEX || PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.SHPOP) 
            { 
                // Narrows and shifts the tab strip, and blanks the labels of tabs 1 and 4 so that
                // only the two middle tabs remain.
                this.tab.Width = 212; this.tab.Left = 5;
                this.tab.Tab1 = this.tab.Tab4 = ""; 
            }
        }

        private void FrmItemImport_Load(object sender, EventArgs e)
        {
            // Falls back to tab 1 when the stored value is missing, not a number, or 0 or less.
            this.tab.Value = int.TryParse(ini.GetValue(Global.Remember, "ITEMIMPORTTAB"), out var p0) && p0 > 0 ? p0 : 1;
            // Enlarges the form while the header is shown.
            if (header.Visible) { this.Height = 616; }
        }

        /// <summary>
        /// The sender carries the new tab value (1 to 4); it is saved as text before the matching
        /// child form is built.
        /// </summary>
        private async void Tab_TabChanged(object sender, EventArgs e)
        {
            await Task.Run(() => { });
            ini.SetValue(Global.Remember, "ITEMIMPORTTAB", sender?.ToString() ?? "");

            if (sender.Equals(1))
            {
                var frm = AutoFac.Resolve<FrmItemSelect>();
                frm.ValueChanged += (_o, _e) => { ValueChanged?.Invoke(_o, _e); this.Close(); };
                this.ShowForm(container, frm, null, true);
            }
            else if (sender.Equals(2))
            {
                var frm = AutoFac.Resolve<FrmItemBill>();
                frm.UI01.Visible = this.visible_menus;
                frm.ValueChanged += (_o, _e) => { ValueChanged?.Invoke(_o, _e); this.Close(); };
                this.ShowForm(container, frm, null, true);
            }
            else if (sender.Equals(3))
            {
                // For CYVIBEX and SHPOP, tab 3 opens a different form.
                if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.CYVIBEX || PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.SHPOP)
                {
                    var frm = AutoFac.Resolve<FrmItemData>();
                    frm.UI01.Visible = this.visible_menus;
                    frm.ValueChanged += (_o, _e) => { ValueChanged?.Invoke(_o, _e); this.Close(); };
                    this.ShowForm(container, frm, null, true);
                }
                else
                {
                    var frm = AutoFac.Resolve<FrmItemNew>();
                    frm.ValueChanged += (_o, _e) => { ValueChanged?.Invoke(_o, _e); this.Close(); };
                    this.ShowForm(container, frm, null, true);
                }
            }
            else
            {
                var frm = new FrmItemExcel<Tb_Shopsp_Print>();
                frm.ValueChanged += (_o, _e) =>
                {
                    if (_o is List<Tb_Shopsp_Print> data)
                    {
                        foreach (var d in data)
                        {
                            // Rows whose mode is "1" or contains the localized weighing text get
                            // flag_czfs = 1, but only if their unit is listed in
                            // Global.WeightUnit. The unit is trimmed and lowercased first: a unit
                            // of " KG " becomes "kg" and matches a WeightUnit of "kg/g".
                            if (d.mc_czfs != null && (d.mc_czfs == "1" || d.mc_czfs.Contains("称重".ToLang())))
                            {
                                if (d?.dw != null && Global.WeightUnit.ToLower().Contains(d?.dw?.ToLower()?.Trim()))
                                { d.flag_czfs = 1; }
                            }
                        }

                        // The list is forwarded only if the payload is a List of Tb_Shopsp_Print;
                        // with any other payload the form closes without raising the event.
                        ValueChanged?.Invoke(data, _e);
                    }

                    this.Close();
                };
                this.ShowForm(container, frm, null, true);
            }
        }

        /// <summary> 清理所有正在使用的资源。 </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。 </summary>
        private void InitializeComponent()
        {
            this.header = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tab = new System.Windows.Forms.TabControlEx();
            this.container = new System.Windows.Forms.Panel();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.White;
            this.header.Controls.Add(this.label1);
            this.header.Controls.Add(this.tab);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 40);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(900, 46);
            this.header.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(900, 1);
            this.label1.TabIndex = 1;
            // 
            // tab
            // 
            this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.tab.BackColor = System.Drawing.Color.Transparent;
            this.tab.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tab.Location = new System.Drawing.Point(238, 5);
            this.tab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tab.Name = "tab";
            this.tab.Radius = 10;
            this.tab.Size = new System.Drawing.Size(424, 36);
            this.tab.Tab1 = "选择商品";
            this.tab.Tab2 = "引用单据";
            this.tab.Tab3 = "引入商品";
            this.tab.Tab4 = "导入Excel";
            this.tab.TabIndex = 0;
            this.tab.TabStop = false;
            this.tab.Value = 0;
            this.tab.ValueChanged += new System.EventHandler(this.Tab_TabChanged);
            // 
            // container
            // 
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 86);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(900, 504);
            this.container.TabIndex = 0;
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleEx1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.titleEx1.Image = null;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(900, 40);
            this.titleEx1.TabIndex = 2;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmItemImport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 590);
            this.Controls.Add(this.container);
            this.Controls.Add(this.header);
            this.Controls.Add(this.titleEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmItemImport";
            this.Text = "引入商品";
            this.Load += new System.EventHandler(this.FrmItemImport_Load);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
