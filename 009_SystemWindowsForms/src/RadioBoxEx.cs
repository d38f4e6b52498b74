using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 选择框
    /// Optional title, then a round mark and the caption (Value). A click on the mark or the
    /// caption turns Checked over and raises CheckedChanged; setting Checked from code raises
    /// nothing, so handlers that set their partners' Checked do not call each other back.
    /// </summary>
    public class RadioBoxEx : UserControl
    {
        private Label lblTitle;
        private Label lblCheck;
        private Label lblText;
        private bool _checked;

        /// <summary>
        /// 当用户改变选中状态时发生
        /// </summary>
        public event EventHandler CheckedChanged;

        public RadioBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        [Browsable(true)]
        public bool Checked
        {
            set
            {
                _checked = value;
                this.lblCheck.Text = value ? "●" : "○";
                this.lblCheck.ForeColor = value ? Color.FromArgb(101, 133, 243) : Color.FromArgb(180, 180, 180);
            }
            get { return _checked; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        [Browsable(true)]
        public string Value
        {
            set { this.lblText.Text = value; }
            get { return this.lblText.Text; }
        }

        /// <summary>
        /// 编码
        /// The form's own key for the choice, such as the field code a design radio stands for.
        /// </summary>
        [Browsable(true)]
        public string Code { set; get; }

        /// <summary>
        /// 标题
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            set { this.lblTitle.Text = value; }
            get { return this.lblTitle.Text; }
        }

        /// <summary>
        /// 标题宽度
        /// </summary>
        [Browsable(true)]
        public int TitleWidth
        {
            set { this.lblTitle.Width = value; }
            get { return this.lblTitle.Width; }
        }

        private void Check_Click(object sender, EventArgs e)
        {
            this.Checked = !this.Checked;
            CheckedChanged?.Invoke(this, e);
        }

        private void RadioBoxEx_FontChanged(object sender, EventArgs e)
        {
            this.lblTitle.Font = this.lblText.Font = this.Font;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblCheck = new Label();
            this.lblText = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Dock = DockStyle.Left;
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Size = new Size(0, 34);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCheck
            // 
            this.lblCheck.BackColor = Color.Transparent;
            this.lblCheck.Cursor = Cursors.Hand;
            this.lblCheck.Dock = DockStyle.Left;
            this.lblCheck.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblCheck.ForeColor = Color.FromArgb(180, 180, 180);
            this.lblCheck.Size = new Size(22, 34);
            this.lblCheck.Text = "○";
            this.lblCheck.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCheck.Click += new EventHandler(this.Check_Click);
            // 
            // lblText
            // 
            this.lblText.AutoEllipsis = true;
            this.lblText.BackColor = Color.Transparent;
            this.lblText.Cursor = Cursors.Hand;
            this.lblText.Dock = DockStyle.Fill;
            this.lblText.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblText.TextAlign = ContentAlignment.MiddleLeft;
            this.lblText.Click += new EventHandler(this.Check_Click);
            // 
            // RadioBoxEx
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblCheck);
            this.Controls.Add(this.lblTitle);
            this.Size = new Size(120, 34);
            this.FontChanged += new EventHandler(this.RadioBoxEx_FontChanged);
            this.ResumeLayout(false);
        }
    }
}
