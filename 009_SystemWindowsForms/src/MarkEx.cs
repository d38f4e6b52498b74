using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Extension.Extensions;

namespace System.Windows.Forms
{
    /// <summary>
    /// 角标
    /// A small badge: a Label painted as a rounded box like LabelEx, with no click behaviour.
    /// </summary>
    public class MarkEx : Label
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

        public MarkEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRoundRectangle(this.ClientRectangle, _back, _borderColor, _border, _radius);
            base.OnPaint(e);
        }
    }
}
