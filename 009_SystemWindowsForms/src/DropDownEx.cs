using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 下拉选择
    /// ComboBoxEx whose title alignment and list style the forms set.
    /// </summary>
    public class DropDownEx : ComboBoxEx
    {
        /// <summary>
        /// 标题对齐方式
        /// </summary>
        [Browsable(true)]
        public ContentAlignment TitleAlign
        {
            set { this.lblTitle.TextAlign = value; }
            get { return this.lblTitle.TextAlign; }
        }

        /// <summary>
        /// 下拉样式
        /// </summary>
        [Browsable(true)]
        public ComboBoxStyle DropDownStyle
        {
            set { this.cboText.DropDownStyle = value; }
            get { return this.cboText.DropDownStyle; }
        }
    }
}
