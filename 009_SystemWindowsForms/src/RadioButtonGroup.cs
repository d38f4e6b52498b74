namespace System.Windows.Forms
{
    /// <summary>
    /// 三选一
    /// The name 008's design form gives RadiosEx (Checked1..3, Value1..3, Prompt, CheckedChanged).
    /// </summary>
    public class RadioButtonGroup : RadiosEx
    {
    }
}
