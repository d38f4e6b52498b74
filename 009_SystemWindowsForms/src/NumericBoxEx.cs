using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 数值框
    /// Title, a number box and its unit ("px" or "mm"). The unit is only shown: the forms convert
    /// the values themselves.
    /// </summary>
    public class NumericBoxEx : UserControl
    {
        private Label lblTitle;
        private Label lblUnit;
        private Panel txtBack;
        protected NumericUpDown txtValue;

        /// <summary>
        /// 当数值改变时发生
        /// </summary>
        public event EventHandler ValueChanged;

        public NumericBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 数值
        /// Sizes and positions in pixels or millimetres may be large or negative, so the box takes
        /// any value between -99999 and 99999.
        /// </summary>
        [Browsable(true)]
        public decimal Value
        {
            set { this.txtValue.Value = Math.Max(txtValue.Minimum, Math.Min(txtValue.Maximum, value)); }
            get { return this.txtValue.Value; }
        }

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

        /// <summary>
        /// 单位
        /// </summary>
        [Browsable(true)]
        public string Unit
        {
            set
            {
                this.lblUnit.Text = value;
                this.lblUnit.Width = String.IsNullOrEmpty(value) ? 0 : TextRenderer.MeasureText(value, this.lblUnit.Font).Width + 4;
            }
            get { return this.lblUnit.Text; }
        }

        /// <summary>
        /// 定义 Text 的选中文本
        /// </summary>
        public void SelectAll()
        {
            this.txtValue.Select(0, this.txtValue.Text.Length);
        }

        private void TxtValue_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        private void NumericBoxEx_FontChanged(object sender, EventArgs e)
        {
            this.lblTitle.Font = this.lblUnit.Font = this.txtValue.Font = this.Font;
            //垂直居中
            txtValue.Top = (txtBack.Height - txtValue.Height) / 2;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblUnit = new Label();
            this.txtBack = new Panel();
            this.txtValue = new NumericUpDown();
            ((ISupportInitialize)this.txtValue).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Dock = DockStyle.Left;
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Size = new Size(80, 34);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUnit
            // 
            this.lblUnit.BackColor = Color.Transparent;
            this.lblUnit.Dock = DockStyle.Right;
            this.lblUnit.ForeColor = Color.FromArgb(150, 150, 150);
            this.lblUnit.Size = new Size(0, 34);
            this.lblUnit.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtValue.BorderStyle = BorderStyle.None;
            this.txtValue.Location = new Point(4, 6);
            this.txtValue.Maximum = 99999;
            this.txtValue.Minimum = -99999;
            this.txtValue.Size = new Size(130, 22);
            this.txtValue.ValueChanged += new EventHandler(this.TxtValue_ValueChanged);
            // 
            // txtBack
            // 
            this.txtBack.BackColor = Color.White;
            this.txtBack.BorderStyle = BorderStyle.FixedSingle;
            // sized before the box is added, so that its right anchor keeps it 4 px from the edge
            // (at a Panel's default 200 px the box shrank by 66 px and cut off its digits)
            this.txtBack.Size = new Size(138, 34);
            this.txtBack.Controls.Add(this.txtValue);
            this.txtBack.Dock = DockStyle.Fill;
            // 
            // NumericBoxEx
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.txtBack);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblTitle);
            this.Size = new Size(220, 34);
            this.FontChanged += new EventHandler(this.NumericBoxEx_FontChanged);
            ((ISupportInitialize)this.txtValue).EndInit();
            this.ResumeLayout(false);
        }
    }
}
