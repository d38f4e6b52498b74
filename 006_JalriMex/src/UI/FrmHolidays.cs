/*
 * Shows a popup grid of rounded label buttons, one for each child node of one fixed category
 * fetched through Ts_LabelFormatBLL, and reports the user's pick through ReutrnModel. Load sizes
 * the grid from the panel, creates hidden buttons and then awaits BindData, which shows one button
 * per node and pre-highlights the node whose id equals _id_usefl. BtnCategorys2_Click moves the
 * highlight, and on a real click it also raises the event and closes the form. Losing focus or
 * pressing Escape closes the form without raising the event.
 */
using JalriMex;
using System;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Linq;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public partial class FrmHolidays : FrmBase
    {
        /// <summary>
        /// Stays false until a real click picks a node; while it is false, deactivating the form
        /// closes it.
        /// </summary>
        private bool init = false;

        //初始化接口
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }

        /// <summary>
        /// 前置条件
        /// </summary>
        public string _id_usefl = string.Empty;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public delegate void ValueHandle(Ts_LabelCategory model);
        public event ValueHandle ReutrnModel;

        /// <summary>
        /// Deactivate is hooked here so the form closes when the user clicks outside it.
        /// </summary>
        public FrmHolidays()
        {
            this.InitializeComponent();
            this.Deactivate += new EventHandler(FrmUserInfo_Deactivate);

        }

        private void FrmUserInfo_Deactivate(object sender, EventArgs e)
        {
            if (!init)
                this.Close();
        }
        private async void FrmUserInfo_Load(object sender, EventArgs e)
        {
            // Each cell takes a 5-pixel margin plus a nominal width. With a 1102 by 90 panel and
            // width 53, xcount = 1102 / 58 = 19 and ycount = 90 / 30 = 3, which gives 57 buttons
            // of 53 by 25 with no pixels left over.
            int margin = 5;
            int ctlWidth = 53;
            // For other languages and a 1102-pixel panel, xcount = 1102 / 165 = 6 and sj_width =
            // 1072. Each cell is then 178 wide, with a remainder of 4.
            if (LangUtil.Lang != MultiLang.zh_cn)
            {
                ctlWidth = 160;
                this.Height = 185;
            }
            int ctlHeight = 25;
            int width = this.UI0222.Width - this.UI0222.Padding.Right;
            int height = this.UI0222.Height - this.UI0222.Padding.Bottom;
            int xcount = width / (margin + ctlWidth);
            // Clamped to 1 so the width split below never divides by zero.
            if (xcount <= 0) xcount = 1;
            int ycount = height / (margin + ctlHeight);
            int pagesize = xcount * ycount;

            // This is the space left after one margin per column or row; the over_ values are the
            // remainders of splitting it evenly.
            int sj_width = width - xcount * margin;
            int sj_height = height - ycount * margin;
            int ctl_width = sj_width / xcount;
            int over_width = sj_width % xcount;
            int ctl_height = sj_height / ycount;
            int over_height = sj_height % ycount;

            this.UI0222.Controls.Clear();
            for (var i = 1; i <= pagesize; i++)
            {
                var btnCategorys = new LabelEx
                {
                    _BackColor = System.Drawing.Color.White,
                    _Border = 1,
                    _BorderColor = System.Drawing.Color.FromArgb(228, 228, 228),
                    _Radius = 10,
                    BackColor = System.Drawing.Color.Transparent,
                    Font = new System.Drawing.Font(Global.DefaultFontName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Margin = new System.Windows.Forms.Padding(margin, margin, 0, 0),
                    Size = new System.Drawing.Size(ctl_width, ctl_height),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Visible = false
                };
                if (LangUtil.Lang != MultiLang.zh_cn)
                {
                    btnCategorys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                }
                // Because i starts at 1, this marks the last button of each row, which absorbs the
                // width remainder.
                if (i % xcount == 0)
                {
                    btnCategorys.Width = btnCategorys.Width + over_width;
                }
                // The final xcount buttons form the last row and absorb the height remainder.
                if (i > pagesize - xcount)
                {
                    btnCategorys.Height = btnCategorys.Height + over_height;
                }
                this.UI0222.Controls.Add(btnCategorys);
                // The first button starts in the selected style, which BtnCategorys2_Click later
                // finds by its ForeColor and resets.
                if (i == 1)
                {
                    btnCategorys._Border = 0;
                    btnCategorys._BackColor = UIConfig.GetColor.BtnBackColor;
                    btnCategorys._BorderColor = System.Drawing.Color.Transparent;
                    btnCategorys.ForeColor = UIConfig.GetColor.BtnFontColor;
                }
                btnCategorys.Click += new EventHandler(BtnCategorys2_Click);
            }
            // BindData pairs nodes with the panel's children by index, so it must run after they
            // are created.
            await BindData();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private async Task BindData()
        {
            var categorys = await Ts_LabelFormatBLL.GetCategory();
            categorys = categorys.Where(t => t.id != "").ToList();
            // Children of the category with this fixed id are shown. If that category or its node
            // list is missing, nodeCount is 0 and the panel is hidden.
            var category = categorys.FirstOrDefault(t => t.id == "2306076100000046");
            var nodeCount = category?.node?.Count ?? 0;

            this.UI0222.Visible = nodeCount > 0;
            // Buttons past nodeCount are hidden, and nodes past the button count get no button.
            for (var i = 0; i < UI0222.Controls.Count; i++)
            {
                var ctl = UI0222.Controls[i];
                if (nodeCount <= i)
                {
                    ctl.Visible = false;
                    continue;
                }
                ctl.Visible = true;
                var model = category.node[i];
                ctl.Tag = model;
                ctl.Text = model.mc.ToLang();

                // Null event args only move the highlight, without raising ReutrnModel or closing.
                if (!string.IsNullOrEmpty(_id_usefl) && (model.id) == _id_usefl)
                {
                    this.BtnCategorys2_Click(ctl, null);
                }
            }
        }

        private void BtnCategorys2_Click(object sender, EventArgs e)
        {
            if (sender is LabelEx item && item.Tag is Ts_LabelCategory model)
            {
                // The selected button is found by its ForeColor and restored to the plain look, so
                // only one button keeps the selected style.
                var firstBtn = this.UI0222.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnFontColor);
                if (firstBtn != null)
                {
                    firstBtn._Border = 1;
                    firstBtn._BackColor = System.Drawing.Color.White;
                    firstBtn._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
                    firstBtn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                }
                LabelEx btn = (LabelEx)sender;
                btn._Border = 0;
                btn._BackColor = UIConfig.GetColor.BtnBackColor;
                btn._BorderColor = System.Drawing.Color.Transparent;
                btn.ForeColor = UIConfig.GetColor.BtnFontColor;
                //触发返回值事件
                if (e != null)
                {
                    // init is set before hiding so Deactivate does not close the form itself; the
                    // form is closed explicitly after the event.
                    this.init = true;
                    this.Visible = false;
                    this._id_usefl = string.Empty;
                    if (ReutrnModel != null)
                        ReutrnModel(model);
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UI0222 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // UI0222
            // 
            this.UI0222.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0222.Location = new System.Drawing.Point(0, 0);
            this.UI0222.Name = "UI0222";
            this.UI0222.Size = new System.Drawing.Size(1102, 90);
            this.UI0222.TabIndex = 0;
            // 
            // FrmHolidays
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.ClientSize = new System.Drawing.Size(1107, 95);
            this.ControlBox = false;
            this.Controls.Add(this.UI0222);
            this.DoubleBuffered = true;
            this.Name = "FrmHolidays";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.FrmUserInfo_Load);
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.FlowLayoutPanel UI0222;
    }
}
