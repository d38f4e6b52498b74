using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// 分页
    /// The form sets _pagesize and _pagetotal (the number of items), keeps _pageindex (0 for the
    /// first page) and calls LoadData to show the page buttons. A click on a button changes
    /// _pageindex and raises PaginatorChanged; the form then loads that page.
    /// </summary>
    public class Paginator : UserControl
    {
        /// <summary>
        /// 当前页（从 0 开始）
        /// </summary>
        public int _pageindex;
        /// <summary>
        /// 每页条数
        /// </summary>
        public int _pagesize;
        /// <summary>
        /// 总条数
        /// </summary>
        public int _pagetotal;

        /// <summary>
        /// 当页码改变时发生
        /// </summary>
        public event EventHandler PaginatorChanged;

        private readonly FlowLayoutPanel pnlPages;

        public Paginator()
        {
            pnlPages = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, WrapContents = false, BackColor = Color.Transparent };
            this.Controls.Add(pnlPages);
            this.Size = new Size(550, 34);
        }

        /// <summary>
        /// 页数
        /// 25 items at 10 a page make 3 pages; no items or no page size make none.
        /// </summary>
        private int PageCount => _pagesize <= 0 ? 0 : (_pagetotal + _pagesize - 1) / _pagesize;

        /// <summary>
        /// Shows "‹", the numbers of at most seven pages around the current one, "›" and the item
        /// count. An index past the last page is brought back to it.
        /// </summary>
        public void LoadData()
        {
            var count = PageCount;
            if (_pageindex >= count) _pageindex = Math.Max(0, count - 1);
            var first = Math.Max(0, Math.Min(_pageindex - 3, count - 7));
            var buttons = new List<Label> { PageButton("‹", _pageindex - 1, _pageindex > 0) };
            for (int i = first; i < Math.Min(count, first + 7); i++)
                buttons.Add(PageButton((i + 1).ToString(), i, i != _pageindex));
            buttons.Add(PageButton("›", _pageindex + 1, _pageindex < count - 1));
            buttons.Add(new Label { Text = $"共 {_pagetotal} 条", AutoSize = true, Margin = new Padding(10, 8, 0, 0) });

            pnlPages.SuspendLayout();
            foreach (var old in pnlPages.Controls.Cast<Control>().ToList())
                old.Dispose();
            // The panel lays out from the right, so the last button goes in first.
            for (int i = buttons.Count - 1; i >= 0; i--)
                pnlPages.Controls.Add(buttons[i]);
            pnlPages.ResumeLayout();
        }

        private Label PageButton(string text, int index, bool enabled)
        {
            var current = text == (_pageindex + 1).ToString();
            var btn = new Label
            {
                Text = text,
                Size = new Size(32, 28),
                Margin = new Padding(2, 3, 2, 3),
                TextAlign = ContentAlignment.MiddleCenter,
                Cursor = enabled ? Cursors.Hand : Cursors.Default,
                BackColor = current ? Color.FromArgb(101, 133, 243) : Color.White,
                ForeColor = current ? Color.White : enabled ? this.ForeColor : Color.FromArgb(200, 200, 200)
            };
            if (enabled)
                btn.Click += (_o, _e) =>
                {
                    _pageindex = index;
                    // The buttons are made again after the click has finished.
                    BeginInvoke(new Action(LoadData));
                    PaginatorChanged?.Invoke(this, EventArgs.Empty);
                };
            return btn;
        }
    }
}
