using System.ComponentModel;

namespace System.Windows.Forms
{
    /// <summary>
    /// 缩放比例
    /// NumericUpDownEx with a caption in front (Prompt), used for the zoom of the design canvas.
    /// </summary>
    public class PercentageEx : NumericUpDownEx
    {
        /// <summary>
        /// 提示
        /// The caption takes the width its text needs.
        /// </summary>
        [Browsable(true)]
        public string Prompt
        {
            set
            {
                this.Title = value;
                this.TitleWidth = String.IsNullOrEmpty(value) ? 0 : TextRenderer.MeasureText(value, this.Font).Width;
            }
            get { return this.Title; }
        }
    }
}
