using System.ComponentModel;

namespace System.Windows.Forms
{
    /// <summary>
    /// 两项选项卡
    /// TabControlEx with two tabs: the first has Value 1 and the second Value 4, the numbers the
    /// forms store for their two label lists (LABELDISPLAY "1" or "4").
    /// </summary>
    public class TabEx : TabControlEx
    {
        [Browsable(true)]
        public new string Tab2
        {
            set { this.Tab4 = value; }
            get { return this.Tab4; }
        }
    }
}
