namespace System.Windows.Forms
{
    /// <summary>
    /// 全选状态
    /// Whether the box in the header of a grid's check column is ticked. A click on that header
    /// turns it over and ticks or unticks every row; the item pickers set it after loading a page.
    /// </summary>
    public static class CheckBoxState
    {
        public static bool check;
    }
}
