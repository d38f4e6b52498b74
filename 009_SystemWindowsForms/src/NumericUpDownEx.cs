using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Properties;

namespace System.Windows.Forms
{
    /// <summary>
    /// 数量选择
    /// </summary>
    public partial class NumericUpDownEx : UserControl
    {
        /// <summary>
        /// 增量
        /// </summary> 
        public Decimal Increment { set; get; } = 1;
        /// <summary>
        /// 最大
        /// </summary> 
        public Decimal Maximum { set; get; } = 1000;
        /// <summary>
        /// 最小
        /// </summary> 
        public Decimal Minimum { set; get; } = -1000;

        /// <summary>
        /// 当文本改变时发生
        /// </summary> 
        public event EventHandler ValueChanged;

        public NumericUpDownEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 数值
        /// </summary> 
        [Browsable(true)]
        public Decimal Value
        {
            set { this.txtText.Text = value.ToString(); }
            get
            {
                // Text that cannot be parsed reads as 0.
                Decimal.TryParse(this.txtText.Text, out Decimal num);
                return num;
            }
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

        private void Label_Click(object sender, EventArgs e)
        {
            // Unparseable text counts as 0 here as well.
            Decimal.TryParse(this.txtText.Text, out Decimal num);
            //求值 
            if (sender.Equals(this.btn2))
            { 
                // Minus acts only while the value is above Minimum, and the result is clamped to Minimum.
                if (num > Minimum)
                {
                    num -= Increment;
                    //小于最小值
                    if (num < Minimum)
                        num = Minimum;
                    this.txtText.Text = String.Format("{0}", num);
                }
            }
            else
            {
                // For example, 999.5 + 1 gives 1000.5, which is clamped to Maximum = 1000.
                num += Increment;
                //大于最大值
                if (num > Maximum)
                    num = Maximum;
                this.txtText.Text = String.Format("{0}", num);
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Partial entries such as "" or "-" are left as typed; only out-of-range values are rewritten.
            // Rewriting the text raises this handler again, so ValueChanged can fire twice for one edit.
            if (Decimal.TryParse(this.txtText.Text, out Decimal num))
            {
                //大于最大值
                if (num > Maximum)
                    this.txtText.Text = Maximum.ToString();
                //小于最小值
                else if (num < Minimum)
                    this.txtText.Text = Minimum.ToString();
            }

            ValueChanged?.Invoke(this, e);
        }

        private void NumericUpDownEx_FontChanged(object sender, EventArgs e)
        {
            this.lblTitle.Font = this.txtText.Font = this.Font;
        }
    }
}
