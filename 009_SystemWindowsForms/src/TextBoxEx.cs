using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 文本框_有模糊提示
    /// The one-line TextBoxMuiltEx: the same title, star, hint, clear and keyboard buttons, with a
    /// single-line box centred in the border, so Enter is left to the form and PasswordChar masks.
    /// </summary>
    public class TextBoxEx : TextBoxMuiltEx
    {
        public TextBoxEx()
        {
            this.Size = new Size(254, 34);
            this.txtText.Multiline = false;
            // Anchored only left and right, the box keeps its centred place when the height changes.
            this.txtText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtText.Top = (this.txtText.Parent.ClientSize.Height - this.txtText.Height) / 2;
            this.txtTips.TextAlign = ContentAlignment.MiddleLeft;
            this.TitleAlign = ContentAlignment.MiddleLeft;
        }
    }
}
