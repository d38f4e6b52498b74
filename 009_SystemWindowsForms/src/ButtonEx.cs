namespace System.Windows.Forms
{
    /// <summary>
    /// 按钮
    /// The design forms use it as a plain Button: flat style, image and text are set by them.
    /// </summary>
    public class ButtonEx : Button
    {
    }
}
