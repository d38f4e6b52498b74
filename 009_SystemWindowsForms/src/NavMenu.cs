using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 导航标签
    /// A tab of the main window for one open form (frm): its caption (Value) raises SelectClick and
    /// its "×" raises CloseClick, both with this tab as sender.
    /// </summary>
    public class NavMenu : UserControl
    {
        private readonly Label lblText;
        private readonly Label btnClose;

        /// <summary>
        /// 标签对应的窗体
        /// </summary>
        public Form frm;

        /// <summary>
        /// 当点击标签时发生
        /// </summary>
        public event EventHandler SelectClick;
        /// <summary>
        /// 当点击关闭时发生
        /// </summary>
        public event EventHandler CloseClick;

        public NavMenu()
        {
            lblText = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, AutoEllipsis = true, Cursor = Cursors.Hand };
            btnClose = new Label { Dock = DockStyle.Right, Width = 20, Text = "×", TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            lblText.Click += (_o, _e) => SelectClick?.Invoke(this, _e);
            btnClose.Click += (_o, _e) => CloseClick?.Invoke(this, _e);
            this.Controls.Add(lblText);
            this.Controls.Add(btnClose);
            this.Size = new Size(110, 40);
        }

        /// <summary>
        /// 标题
        /// </summary>
        [Browsable(true)]
        public string Value
        {
            set { lblText.Text = value; }
            get { return lblText.Text; }
        }
    }
}
