using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 标尺画布
    /// The scrolling area of the label design: it draws a ruler along its top and left edges,
    /// 20 px wide, whose 0 is where the canvas sits (21, 21). One unit of the label (a millimetre,
    /// or a pixel for shelf labels) is _mmtopixels × _multiple pixels on screen.
    /// </summary>
    public class ScalePanel : Panel
    {
        private const int Rule = 20;
        private const int Origin = 21;
        private float _mm = 1;
        private float _zoom = 1;
        private Color _ruleColor = Color.White;
        private int _tick;

        public ScalePanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            this.Scroll += (_o, _e) => Invalidate();
        }

        /// <summary>
        /// 毫米转像素
        /// </summary>
        [Browsable(true)]
        public float _mmtopixels { set { _mm = value; Invalidate(); } get { return _mm; } }

        /// <summary>
        /// 缩放倍数
        /// </summary>
        [Browsable(true)]
        public float _multiple { set { _zoom = value; Invalidate(); } get { return _zoom; } }

        /// <summary>
        /// 标尺颜色
        /// </summary>
        [Browsable(true)]
        public Color _RuleColor { set { _ruleColor = value; Invalidate(); } get { return _ruleColor; } }

        /// <summary>
        /// 刻度间隔（单位）
        /// 0 picks the smallest of 1, 5, 10, 50, 100… units that leaves 5 px between ticks.
        /// Every tenth tick is long and numbered.
        /// </summary>
        [Browsable(true)]
        public int TickFrequency { set { _tick = value; Invalidate(); } get { return _tick; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var scale = _mm * _zoom;
            if (scale <= 0) return;
            var step = _tick;
            for (int s = 1; step <= 0 && s <= 100000; s *= 10)
                step = s * scale >= 5 ? s : 5 * s * scale >= 5 ? 5 * s : 0;
            if (step <= 0) return;
            var g = e.Graphics;
            var off = this.AutoScrollPosition;
            using (var back = new SolidBrush(_ruleColor))
            using (var pen = new Pen(Color.FromArgb(150, 150, 150)))
            using (var font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                g.FillRectangle(back, 0, 0, Width, Rule);
                g.FillRectangle(back, 0, 0, Rule, Height);
                for (int n = 0; ; n++)
                {
                    var at = Origin + n * step * scale;
                    var x = (int)(at + off.X);
                    var y = (int)(at + off.Y);
                    if (x > Width && y > Height) break;
                    var len = n % 10 == 0 ? Rule : n % 5 == 0 ? Rule / 2 : Rule / 4;
                    g.DrawLine(pen, x, Rule - len, x, Rule);
                    g.DrawLine(pen, Rule - len, y, Rule, y);
                    if (n % 10 == 0)
                    {
                        g.DrawString((n * step).ToString(), font, Brushes.Gray, x + 2, 0);
                        g.DrawString((n * step).ToString(), font, Brushes.Gray, 0, y + 2);
                    }
                }
                g.FillRectangle(back, 0, 0, Rule, Rule);
            }
        }
    }
}
