namespace System.Windows.Forms
{
    /// <summary>
    /// 角标
    /// A small badge: a LabelEx (rounded box) with no click behaviour of its own; the template
    /// managers find it among their LabelEx controls by name and colour it.
    /// </summary>
    public class MarkEx : LabelEx
    {
    }
}
