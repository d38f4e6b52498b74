using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// 多项选项卡
    /// One tab per key of Items (the caption); Value is the value of the chosen tab, as text.
    /// Setting Value, by a click or from code, raises ValueChanged with the value as sender.
    /// </summary>
    public class TabMuiltEx : UserControl
    {
        private Dictionary<string, object> _items;
        private string _value;

        /// <summary>
        /// 当选项卡改变时发生
        /// </summary>
        public event EventHandler ValueChanged;

        public TabMuiltEx()
        {
            this.BackColor = Color.White;
            this.Size = new Size(284, 40);
            this.SizeChanged += (_o, _e) => ShowTabs();
        }

        /// <summary>
        /// 选项卡（标题 → 值）
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, object> Items
        {
            set { _items = value; ShowTabs(); }
            get { return _items; }
        }

        /// <summary>
        /// 当前值
        /// </summary>
        [Browsable(true)]
        public string Value
        {
            set
            {
                _value = value;
                ShowChoice();
                ValueChanged?.Invoke(value, EventArgs.Empty);
            }
            get { return _value; }
        }

        private void ShowTabs()
        {
            var items = _items?.ToList() ?? new List<KeyValuePair<string, object>>();
            this.SuspendLayout();
            foreach (var old in this.Controls.Cast<Control>().ToList())
                old.Dispose();
            for (int n = items.Count - 1; n >= 0; n--)
            {
                var tab = new Label
                {
                    Text = items[n].Key,
                    Tag = items[n].Value?.ToString() ?? "",
                    Dock = DockStyle.Left,
                    Width = this.Width / items.Count,
                    Cursor = Cursors.Hand,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                tab.Click += (_o, _e) => Value = (string)((Label)_o).Tag;
                this.Controls.Add(tab);
            }
            this.ResumeLayout();
            ShowChoice();
        }

        /// <summary>
        /// The chosen tab is blue with white text, the others take the strip's colour.
        /// </summary>
        private void ShowChoice()
        {
            foreach (Label tab in this.Controls)
            {
                var chosen = (string)tab.Tag == (_value ?? "");
                tab.BackColor = chosen ? Color.FromArgb(101, 133, 243) : Color.Transparent;
                tab.ForeColor = chosen ? Color.White : Color.FromArgb(51, 51, 51);
            }
        }
    }
}
