using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 日期时间
    /// Title (with the red star when Required) and a date picker that shows the date in Format,
    /// a .NET format string such as "yyyy-MM-dd HH:mm:ss".
    /// </summary>
    public class DateTimeEx : UserControl
    {
        private Label lblTitle;
        private Label lblSymbol;
        private DateTimePicker txtValue;
        private Panel txtBack;

        public DateTimeEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 日期
        /// </summary>
        [Browsable(true)]
        public DateTime Value
        {
            // DateTimePicker throws when the date falls outside MinDate to MaxDate, so set the
            // range before the value.
            set { this.txtValue.Value = value; }
            get { return this.txtValue.Value; }
        }

        /// <summary>
        /// 格式
        /// </summary>
        [Browsable(true)]
        public string Format
        {
            // This format is only shown because InitializeComponent puts the picker in Custom
            // format. The starting format is "yyyy-MM-dd".
            set { this.txtValue.CustomFormat = value; }
            get { return this.txtValue.CustomFormat; }
        }

        /// <summary>
        /// 最小日期
        /// </summary>
        [Browsable(true)]
        public DateTime MinDate
        {
            // A MinDate later than the current MaxDate throws. When moving the range, widen one
            // end before narrowing the other.
            set { this.txtValue.MinDate = value; }
            get { return this.txtValue.MinDate; }
        }

        /// <summary>
        /// 最大日期
        /// </summary>
        [Browsable(true)]
        public DateTime MaxDate
        {
            set { this.txtValue.MaxDate = value; }
            get { return this.txtValue.MaxDate; }
        }

        /// <summary>
        /// 只读: set by the date filters' designers; the picker stays enabled, so its calendar still sets the date
        /// </summary>
        [Browsable(true)]
        public bool ReadOnly { set; get; }

        /// <summary>
        /// 是否必填
        /// </summary>
        [Browsable(true)]
        public bool Required
        {
            // The star's width is the only store for Required: 10 shows it and 0 hides it.
            // Changing that width anywhere else also changes what Required reads.
            set { this.lblSymbol.Width = value ? 10 : 0; }
            get { return this.lblSymbol.Width > 0; }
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
        /// 标题对齐方式
        /// </summary>
        [Browsable(true)]
        public ContentAlignment TitleAlign
        {
            set { this.lblTitle.TextAlign = value; }
            get { return this.lblTitle.TextAlign; }
        }

        private void DateTimeEx_FontChanged(object sender, EventArgs e)
        {
            // Title and picker follow the control's font. The padding then centres the picker
            // vertically: a control 34 high with a picker 23 high gets a top padding of 5.
            // Math.Max keeps the padding at 0 when the picker is taller than the control.
            this.lblTitle.Font = this.txtValue.Font = this.Font;
            //垂直居中
            txtBack.Padding = new Padding(0, Math.Max(0, (this.Height - txtValue.Height) / 2), 0, 0);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblSymbol = new Label();
            this.txtValue = new DateTimePicker();
            this.txtBack = new Panel();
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
            // lblSymbol
            // 
            this.lblSymbol.BackColor = Color.Transparent;
            this.lblSymbol.Dock = DockStyle.Left;
            this.lblSymbol.ForeColor = Color.FromArgb(255, 0, 0);
            this.lblSymbol.Size = new Size(0, 34);
            this.lblSymbol.Text = "*";
            this.lblSymbol.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtValue
            // 
            this.txtValue.CustomFormat = "yyyy-MM-dd";
            this.txtValue.Dock = DockStyle.Top;
            this.txtValue.Format = DateTimePickerFormat.Custom;
            // 
            // txtBack
            // 
            this.txtBack.Controls.Add(this.txtValue);
            this.txtBack.Dock = DockStyle.Fill;
            this.txtBack.Padding = new Padding(0, 5, 0, 0);
            // 
            // DateTimeEx
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.txtBack);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSymbol);
            this.Size = new Size(270, 34);
            this.FontChanged += new EventHandler(this.DateTimeEx_FontChanged);
            this.ResumeLayout(false);
        }
    }
}
