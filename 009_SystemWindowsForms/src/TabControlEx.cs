using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.Extension;

namespace System.Windows.Forms
{
    /// <summary>
    /// 选项卡
    /// A row of up to four tabs of equal width; a tab whose caption is empty is not shown. Value is
    /// the number (1 to 4) of the chosen tab. Setting Value, by a click or from code, raises
    /// ValueChanged with the number as sender.
    /// </summary>
    public class TabControlEx : UserControl
    {
        private readonly string[] _tabs = { "", "", "", "" };
        private int _value;
        private int _radius;

        /// <summary>
        /// 当选项卡改变时发生
        /// </summary>
        public event EventHandler ValueChanged;

        public TabControlEx()
        {
            this.BackColor = Color.FromArgb(242, 242, 242);
            this.Size = new Size(212, 34);
            this.SizeChanged += (_o, _e) => ShowTabs();
        }

        [Browsable(true)]
        public string Tab1 { set { _tabs[0] = value; ShowTabs(); } get { return _tabs[0]; } }

        [Browsable(true)]
        public string Tab2 { set { _tabs[1] = value; ShowTabs(); } get { return _tabs[1]; } }

        [Browsable(true)]
        public string Tab3 { set { _tabs[2] = value; ShowTabs(); } get { return _tabs[2]; } }

        [Browsable(true)]
        public string Tab4 { set { _tabs[3] = value; ShowTabs(); } get { return _tabs[3]; } }

        /// <summary>
        /// 当前选项卡（1 至 4）
        /// </summary>
        [Browsable(true)]
        public int Value
        {
            set
            {
                _value = value;
                ShowChoice();
                ValueChanged?.Invoke(value, EventArgs.Empty);
            }
            get { return _value; }
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        [Browsable(true)]
        public int Radius
        {
            set { _radius = value; ShowTabs(); }
            get { return _radius; }
        }

        /// <summary>
        /// The tabs are made again from the captions each time one of them, the choice or the size
        /// changes.
        /// </summary>
        private void ShowTabs()
        {
            var shown = Enumerable.Range(1, 4).Where(i => !String.IsNullOrEmpty(_tabs[i - 1])).ToList();
            this.SuspendLayout();
            foreach (var old in this.Controls.Cast<Control>().ToList())
                old.Dispose();
            var width = shown.Count == 0 ? 0 : this.Width / shown.Count;
            for (int n = shown.Count - 1; n >= 0; n--)
            {
                var i = shown[n];
                var tab = new Label
                {
                    Text = _tabs[i - 1],
                    Tag = i,
                    Dock = DockStyle.Left,
                    Width = width,
                    Cursor = Cursors.Hand,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                tab.Click += (_o, _e) => Value = (int)((Label)_o).Tag;
                this.Controls.Add(tab);
            }
            this.ResumeLayout();
            ShowChoice();
            this.Region = _radius > 0 ? new Region(RoundRect.Path(this.ClientRectangle, _radius)) : null;
        }

        /// <summary>
        /// The chosen tab is blue with white text, the others take the strip's colour.
        /// </summary>
        private void ShowChoice()
        {
            foreach (Label tab in this.Controls)
            {
                var chosen = (int)tab.Tag == _value;
                tab.BackColor = chosen ? Color.FromArgb(101, 133, 243) : Color.Transparent;
                tab.ForeColor = chosen ? Color.White : Color.FromArgb(51, 51, 51);
            }
        }
    }
}
