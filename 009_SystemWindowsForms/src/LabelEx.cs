using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Extension.Extensions;

namespace System.Windows.Forms
{
    /// <summary>
    /// 圆角按钮标签
    /// The label keeps a Transparent BackColor; _BackColor is the fill of its rounded box and
    /// _BorderColor its outline, so the theme code can recolour a button by these two values.
    /// </summary>
    public class LabelEx : Label
    {
        private Color _back = Color.Transparent;
        private Color _borderColor = Color.Transparent;
        private int _border;
        private int _radius;

        /// <summary>
        /// 填充色
        /// </summary>
        [Browsable(true)]
        public Color _BackColor
        {
            set { _back = value; Invalidate(); }
            get { return _back; }
        }

        /// <summary>
        /// 边框色
        /// </summary>
        [Browsable(true)]
        public Color _BorderColor
        {
            set { _borderColor = value; Invalidate(); }
            get { return _borderColor; }
        }

        /// <summary>
        /// 边框宽度
        /// </summary>
        [Browsable(true)]
        public int _Border
        {
            set { _border = value; Invalidate(); }
            get { return _border; }
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        [Browsable(true)]
        public int _Radius
        {
            set { _radius = value; Invalidate(); }
            get { return _radius; }
        }

        public LabelEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Raises Click as a mouse click on the label would, so code can press the button.
        /// </summary>
        public void PerformClick()
        {
            if (this.Enabled)
                this.OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// The box is painted first and the text and image of the Label over it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRoundRectangle(this.ClientRectangle, _back, _borderColor, _border, _radius);
            // Mono draws no text line taller than the padded area, where Windows draws it: such a text is drawn over the whole label.
            if (Mono && ClientSize.Height - Padding.Vertical < Font.Height)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                    | ((TextAlign & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0 ? TextFormatFlags.Left : (TextAlign & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter));
            base.OnPaint(e);
        }

        private static readonly bool Mono = Type.GetType("Mono.Runtime") != null;
    }
}
