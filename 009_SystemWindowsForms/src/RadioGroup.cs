namespace System.Windows.Forms
{
    /// <summary>
    /// 二选一
    /// RadiosEx with two options (Value1, Value2); its first option is the child named "lbl1".
    /// </summary>
    public class RadioGroup : RadiosEx
    {
    }
}
