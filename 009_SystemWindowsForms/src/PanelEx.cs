/*
 * Paints the whole panel itself on each paint. The four underscore properties keep their values in
 * fields and invalidate the control when set. OnPaint passes the client rectangle and those values
 * to the FillRoundRectangle extension before the base paint runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Extension.Extensions;

namespace System.Windows.Forms
{
    /// <summary>
    /// 圆角面板
    /// A Panel painted as a rounded box: _BackColor fills it and _BorderColor outlines it, while
    /// BackColor (often Transparent) shows in the corners.
    /// </summary>
    public class PanelEx : Panel
    {
        private Color _back = Color.Transparent;
        private Color _borderColor = Color.Transparent;
        private int _border;
        private int _radius;

        [Browsable(true)]
        public Color _BackColor { set { _back = value; Invalidate(); } get { return _back; } }

        [Browsable(true)]
        public Color _BorderColor { set { _borderColor = value; Invalidate(); } get { return _borderColor; } }

        [Browsable(true)]
        public int _Border { set { _border = value; Invalidate(); } get { return _border; } }

        [Browsable(true)]
        public int _Radius { set { _radius = value; Invalidate(); } get { return _radius; } }

        public PanelEx()
        {
            // Transparent support lets BackColor be Transparent, double buffering cuts flicker,
            // and ResizeRedraw repaints the whole client area on a resize so the rounded outline
            // follows the new size.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRoundRectangle(this.ClientRectangle, _back, _borderColor, _border, _radius);
            base.OnPaint(e);
        }
    }
}
