using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Extension;

namespace System.Windows.Forms
{
    /// <summary>
    /// 无边框窗体
    /// The base of every FrmBase: a window without the system frame, whose own title bar (TitleEx
    /// or a panel given to MoveControl) drags it. Radius rounds its corners and Background is the
    /// picture stretched behind it.
    /// </summary>
    public class FrmFrame : Form
    {
        private int _radius;

        public FrmFrame()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.SizeChanged += (_o, _e) => SetRegion();
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        [Browsable(true)]
        public int Radius
        {
            set { _radius = value; SetRegion(); }
            get { return _radius; }
        }

        /// <summary>
        /// 背景图
        /// </summary>
        [Browsable(true)]
        public Image Background
        {
            set
            {
                this.BackgroundImage = value;
                this.BackgroundImageLayout = ImageLayout.Stretch;
            }
            get { return this.BackgroundImage; }
        }

        /// <summary>
        /// Pressing the left button on the control and moving the mouse moves the window with it.
        /// A maximized window stays where it is.
        /// </summary>
        public void MoveControl(Control control)
        {
            Point start = Point.Empty;
            control.MouseDown += (_o, _e) =>
            {
                if (_e.Button == MouseButtons.Left)
                    start = _e.Location;
            };
            control.MouseMove += (_o, _e) =>
            {
                if (_e.Button == MouseButtons.Left && this.WindowState == FormWindowState.Normal)
                    this.Location = new Point(this.Left + _e.X - start.X, this.Top + _e.Y - start.Y);
            };
        }

        private void SetRegion()
        {
            this.Region = _radius > 0 && this.WindowState == FormWindowState.Normal
                ? new Region(RoundRect.Path(new Rectangle(Point.Empty, this.Size), _radius))
                : null;
        }
    }
}
