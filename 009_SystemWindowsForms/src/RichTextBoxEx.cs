namespace System.Windows.Forms
{
    /// <summary>
    /// 富文本框
    /// The agreement window fills it through the RichTextBox members (AppendText, SelectionFont).
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
    }
}
