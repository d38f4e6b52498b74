/*
 * Lets the user pick the current store from radio boxes that can be filtered by keyword. BindData
 * loads the store dictionary off the UI thread: keys are the shown text and the filter target, and
 * values become the box Code. It preselects the id saved under STORES in the ini, or else the shop
 * id from Tb_ShopBLL. Confirm saves the choice to the ini and through Tb_ShopBLL. When the id
 * changed, it asks the FrmMain held in Tag to refresh. The NOTSHOW box is written to the ini as
 * soon as it changes.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmStores : FrmBase
    {
        private TitleEx titleEx1;
        private FlowLayoutPanel flp;
        private Panel panel1;
        private LabelEx btnConfirm;
        private RadioBoxEx txtNotShow;
        private Panel panel2;
        private TextBoxEx txtKeyword;
        private LabelEx btnSearch;
        private Label label1;

        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        public IAccountBLL AccountBLL { get; set; }

        private System.ComponentModel.IContainer components = null;

        public FrmStores()
        {
            InitializeComponent();
        }

        private async void FrmStores_Load(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {
            });
            txtNotShow.Checked = ini.GetValue(Global.Remember, "NOTSHOW") == "1";
            BindData();
        }

        private async void BindData()
        {
            // Nothing is loaded when the shop data file is missing, so the panel keeps whatever it
            // showed before.
            if (System.IO.File.Exists(JalriMex.LabelBuild.Utility.DirUtil.ShopData))
            {
                string id_shop = "";
                // The keyword is read on the UI thread before the worker starts, because the task
                // must not touch controls.
                string keyword = txtKeyword.Value.Trim();
                var mask = new MaskPanel(this, 30, true);
                var dics = await System.Threading.Tasks.Task.Run(() =>
                {
                    var result = Tb_ShopBLL.GetList();
                    if (!string.IsNullOrEmpty(keyword))
                    {
                        // The filter is a case-sensitive substring match on the key; for example,
                        // "A" keeps "Store A" but not "store a".
                        result = result.Where(t => t.Key.Contains(keyword)).ToDictionary(k => k.Key, v => v.Value);
                    }
                    // A store saved under STORES in the ini overrides the shop id reported by
                    // Tb_ShopBLL.
                    id_shop = Tb_ShopBLL.GetShopId();
                    var value = ini.GetValue(Global.Remember, "STORES");
                    if (!string.IsNullOrEmpty(value))
                    {
                        id_shop = value;
                    }
                    return result;
                });
                mask.Dispose();
                flp.Controls.Clear();
                foreach (var item in dics)
                {
                    var rb = new RadioBoxEx { Checked = false, Code = item.Value.ToString(), Size = new System.Drawing.Size(240, 30), Margin = new Padding(10, 0, 0, 10), Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel), Value = item.Key };
                    // The entry whose value equals the chosen id starts checked, which gives the
                    // preselection.
                    if (item.Value.Equals(id_shop))
                    {
                        rb.Checked = true;
                    }
                    flp.Controls.Add(rb);
                    // Removing the handler before adding it keeps exactly one handler on each box.
                    rb.CheckedChanged -= Rb_CheckedChanged;
                    rb.CheckedChanged += Rb_CheckedChanged;
                }
            }
        }

        private void Rb_CheckedChanged(object sender, EventArgs e)
        {
            // Every child of flp is a RadioBoxEx, because BindData adds nothing else. All boxes
            // are cleared and then the sender is checked, so at most one stays selected.
            foreach (RadioBoxEx item in flp.Controls)
            {
                item.Checked = false;
            }
            if (sender is RadioBoxEx node)
            {
                node.Checked = true;
            }
        }

        /// <summary>
        /// 保存下次登录不再弹出到缓存文件
        /// </summary>
        private void TxtNotShow_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking stores null rather than "0", so the load step treats only "1" as checked.
            ini.SetValue(Global.Remember, "NOTSHOW", txtNotShow.Checked ? "1" : null);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter:
                    // Enter runs a search and consumes the key while the keyword box has text.
                    // With an empty keyword, Enter confirms and still passes the key on to the
                    // base.
                    if (!string.IsNullOrEmpty(txtKeyword.Value))
                    {
                        BtnSearch_Click(null, null);
                        return true;
                    }
                    BtnConfirm_Click(null, null);
                    break;

                case Keys.S | Keys.Control:
                    BtnSearch_Click(null, null);
                    return true;

                case Keys.Escape:
                    Close();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The ini is written first. SetShopId then runs on a worker while the caller blocks on its
        /// result.
        /// </summary>
        private BaseResult SetStortId(string id)
        {
            ini.SetValue(Global.Remember, "STORES", id);
            var result = System.Threading.Tasks.Task.Run(() => Tb_ShopBLL.SetShopId(id)).Result;
            return result;
        }

        /// <summary>
        /// 提交验证
        /// </summary>
        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            var rb = FormControlExtensions.Find<RadioBoxEx>(flp.Controls).FirstOrDefault(t => t.Checked);
            if (rb == null)
            {
                using (Messages alert = new Messages("请选择门店", true))
                {
                    alert.ShowDialog(this);
                }
                return;
            }

            // The old id is read before saving, so the refresh check compares against the previous
            // choice.
            var o_id_shop = ini.GetValue(Global.Remember, "STORES");
            var id = rb.Code;
            try
            {
                var result = SetStortId(rb.Code);
                if (!result.Success)
                {
                    // An unsuccessful result leaves the form open without showing a message.
                    return;
                }
            }
            catch (Exception ex)
            {
                using (Messages alert = new Messages(ex.Message, true))
                {
                    alert.ShowDialog(this);
                }
                return;
            }
            if (o_id_shop != id)
            {
                // The main window refreshes only when the opener stored an FrmMain in Tag.
                if (Tag is FrmMain frmMain)
                {
                    frmMain.RefreshMain();
                }
            }
            Close();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Selecting all text lets the next keystroke replace the keyword.
            txtKeyword.SelectAll();
            BindData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.flp = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNotShow = new System.Windows.Forms.RadioBoxEx();
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnSearch = new System.Windows.Forms.LabelEx();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.White;
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleEx1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.titleEx1.Image = null;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(800, 40);
            this.titleEx1.TabIndex = 1;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flp
            // 
            this.flp.AutoScroll = true;
            this.flp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp.Location = new System.Drawing.Point(0, 84);
            this.flp.Name = "flp";
            this.flp.Padding = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.flp.Size = new System.Drawing.Size(800, 372);
            this.flp.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtNotShow);
            this.panel1.Controls.Add(this.btnConfirm);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 456);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 44);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(800, 1);
            this.label1.TabIndex = 1;
            // 
            // txtNotShow
            // 
            this.txtNotShow.Checked = false;
            this.txtNotShow.Code = null;
            this.txtNotShow.ForeColor = System.Drawing.Color.White;
            this.txtNotShow.Location = new System.Drawing.Point(5, 5);
            this.txtNotShow.Name = "txtNotShow";
            this.txtNotShow.Size = new System.Drawing.Size(153, 34);
            this.txtNotShow.TabIndex = 1;
            this.txtNotShow.Title = "";
            this.txtNotShow.TitleWidth = 0;
            this.txtNotShow.Value = "下次登录不再弹出";
            this.txtNotShow.CheckedChanged += new System.EventHandler(this.TxtNotShow_CheckedChanged);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnConfirm._Radius = 10;
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(695, 5);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(100, 34);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtKeyword);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 44);
            this.panel2.TabIndex = 0;
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Button = false;
            this.txtKeyword.Empty = false;
            this.txtKeyword.Keyboard = false;
            this.txtKeyword.Location = new System.Drawing.Point(5, 5);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请输入门店名称";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Required = false;
            this.txtKeyword.Size = new System.Drawing.Size(230, 34);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSearch._Radius = 10;
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(232, 5);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 34);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "查询(S)";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // FrmStores
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.flp);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.titleEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStores";
            this.Text = "切换门店";
            this.Load += new System.EventHandler(this.FrmStores_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
