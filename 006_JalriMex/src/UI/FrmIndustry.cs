/*
 * Shows a popup grid of rounded label buttons, one for each entry returned by GetFlagList, and
 * reports the clicked entry through ReutrnModel. Load sizes the grid from the panel, creates
 * hidden buttons and then awaits BindData. BindData fills the buttons in order and pre-highlights
 * the entry whose listdata text equals _industry. BtnCategorys2_Click moves the highlight, and on
 * a real click it also hides the form, raises the event and closes. Losing focus or pressing
 * Escape closes the form without raising the event.
 */
using JalriMex;
using System;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Linq;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public partial class FrmIndustry : FrmBase
    {
        /// <summary>
        /// Stays false until a real click; while it is false, the Deactivate handler closes the
        /// form.
        /// </summary>
        private bool init = false;

        //初始化接口
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }

        /// <summary>
        /// 前置条件
        /// </summary>
        public string _industry;


        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public delegate void ValueHandle(Ts_Flag model);
        public event ValueHandle ReutrnModel;

        public FrmIndustry()
        {
            this.InitializeComponent();
            // Closing on Deactivate makes the form behave as a popup that disappears when focus
            // leaves it.
            this.Deactivate += new EventHandler(FrmIndustry_Deactivate);

        }

        private void FrmIndustry_Deactivate(object sender, EventArgs e)
        {
            if (!init)
                this.Close();
        }


        private async void FrmIndustry_Load(object sender, EventArgs e)
        {
            // The cell width is fixed for every language. With a 1102 by 90 panel, xcount = 1102 /
            // 128 = 8 and ycount = 3, so there are 24 buttons. sj_width = 1062 gives cells 132
            // wide, and the 8th column gets 6 extra pixels.
            int margin = 5;
            int ctlWidth = 123;
            int ctlHeight = 25;
            int width = this.UI0222.Width - this.UI0222.Padding.Right;
            int height = this.UI0222.Height - this.UI0222.Padding.Bottom;
            int xcount = width / (margin + ctlWidth);
            // Clamped to 1 so a panel narrower than one cell still gets a column and the divisions
            // below are valid.
            if (xcount <= 0) xcount = 1;
            int ycount = height / (margin + ctlHeight);
            int pagesize = xcount * ycount;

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
                // Because i starts at 1, this marks the last button of each row, which takes the
                // leftover width.
                if (i % xcount == 0)
                {
                    btnCategorys.Width = btnCategorys.Width + over_width;
                }
                // The final row takes the leftover height.
                if (i > pagesize - xcount)
                {
                    btnCategorys.Height = btnCategorys.Height + over_height;
                }
                this.UI0222.Controls.Add(btnCategorys);
                // The first button begins selected; the click handler identifies the selected
                // button by this ForeColor.
                if (i == 1)
                {
                    btnCategorys._Border = 0;
                    btnCategorys._BackColor = UIConfig.GetColor.BtnBackColor;
                    btnCategorys._BorderColor = System.Drawing.Color.Transparent;
                    btnCategorys.ForeColor = UIConfig.GetColor.BtnFontColor;
                }
                btnCategorys.Click += new EventHandler(BtnCategorys2_Click);
            }
            // The buttons must exist first, because BindData assigns entries to them by child
            // index.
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
            var categorys = await this.Ts_LabelFormatBLL.GetFlagList();
            // An empty list hides the whole panel; entries beyond the number of buttons are not
            // shown.
            var nodeCount = categorys.Count;

            this.UI0222.Visible = nodeCount > 0;
            for (var i = 0; i < this.UI0222.Controls.Count; i++)
            {
                var ctl = this.UI0222.Controls[i];
                if (nodeCount <= i)
                {
                    ctl.Visible = false;
                    continue;
                }
                ctl.Visible = true;
                var model = categorys[i];
                ctl.Tag = model;
                ctl.Text = model.listdisplay.ToLang();

                // The saved value is compared with listdata as text. A match is selected with null
                // event args, which restyles the button without closing the form.
                if (!string.IsNullOrEmpty(_industry) && (model.listdata.ToString() ?? "") == _industry)
                {
                    this.BtnCategorys2_Click(ctl, null);
                }
            }
        }

        private void BtnCategorys2_Click(object sender, EventArgs e)
        {
            if (sender is LabelEx item && item.Tag is Ts_Flag model)
            {
                // The previously selected button is found by ForeColor and reset, so only one
                // button stays highlighted.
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
                    // init is set before hiding so Deactivate does not close the form; _industry
                    // is cleared, the entry is sent to subscribers and the form is closed.
                    this.init = true;
                    this.Visible = false;
                    this._industry = "";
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
            // FrmIndustry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.ClientSize = new System.Drawing.Size(1107, 95);
            this.ControlBox = false;
            this.Controls.Add(this.UI0222);
            this.DoubleBuffered = true;
            this.Name = "FrmIndustry";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.FrmIndustry_Load);
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// Panel docked to fill the form; BindData relies on its children staying in creation
        /// order.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel UI0222;
    }
}
