using System.ComponentModel;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// 多选列表
    /// A CheckedListBox whose Value is the texts of the checked items joined with commas.
    /// </summary>
    public class CheckListEx : CheckedListBox
    {
        /// <summary>
        /// 当勾选改变时发生
        /// </summary>
        public event EventHandler CheckedChanged;

        public CheckListEx()
        {
            this.CheckOnClick = true;
            // ItemCheck comes before the check changes; the event waits until it has.
            this.ItemCheck += (_o, _e) =>
            {
                if (IsHandleCreated)
                    BeginInvoke(new Action(() => CheckedChanged?.Invoke(this, EventArgs.Empty)));
            };
        }

        /// <summary>
        /// 选中项
        /// Setting it checks exactly the listed items.
        /// </summary>
        [Browsable(true)]
        public string Value
        {
            set
            {
                var values = (value ?? "").Split(',');
                for (int i = 0; i < Items.Count; i++)
                    SetItemChecked(i, values.Contains(Items[i]?.ToString()));
            }
            get { return string.Join(",", CheckedItems.Cast<object>()); }
        }
    }
}
