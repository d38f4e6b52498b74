using System.ComponentModel;

namespace System.Windows.Forms
{
    /// <summary>
    /// 开关
    /// A CheckBox whose state the form reads as Value and whose caption is Title.
    /// </summary>
    public class CheckBoxEx : CheckBox
    {
        /// <summary>
        /// 是否选中
        /// </summary>
        [Browsable(true)]
        public bool Value
        {
            set { this.Checked = value; }
            get { return this.Checked; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            set { this.Text = value; }
            get { return this.Text; }
        }
    }
}
