namespace System.Windows.Forms
{
    /// <summary>
    /// 单选
    /// RadioBoxEx without a title: the forms give only the caption (Value), Code and Checked.
    /// </summary>
    public class RadioEx : RadioBoxEx
    {
    }
}
