// Stand-in for Cyotek.Windows.Forms.ColorWheel (Cyotek colour picker, not served by any package
// registry here): a hue and saturation disc, a click picks the colour under the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    public class ColorWheel : Control, IColorControl
    {
        private Color _color = Color.Black;
        private Bitmap _wheel;

        public event EventHandler ColorChanged;

        public ColorWheel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color Color
        {
            get { return _color; }
            // Setting Color only repaints here; Cyotek's ColorWheel raises ColorChanged when the
            // value changes, while this stub raises it only on a click inside the disc.
            set { _color = value; Invalidate(); }
        }

        private int Radius => Math.Max(1, Math.Min(Width, Height) / 2 - 1);

        /// <summary>
        /// The colour at a point: the angle from the centre is the hue, the distance the
        /// saturation, at full brightness. Null outside the disc.
        /// </summary>
        private Color? ColorAt(int x, int y)
        {
            double dx = x - Width / 2, dy = y - Height / 2;
            var s = Math.Sqrt(dx * dx + dy * dy) / Radius;
            if (s > 1) return null;
            var h = (Math.Atan2(dy, dx) * 180 / Math.PI + 360) % 360;
            return FromHsv(h, s);
        }

        private static Color FromHsv(double h, double s)
        {
            var c = s * 255;
            var x = c * (1 - Math.Abs(h / 60 % 2 - 1));
            var m = 255 - c;
            double r = 0, g = 0, b = 0;
            switch ((int)(h / 60))
            {
                case 0: r = c; g = x; break;
                case 1: r = x; g = c; break;
                case 2: g = c; b = x; break;
                case 3: g = x; b = c; break;
                case 4: r = x; b = c; break;
                default: r = c; b = x; break;
            }
            return Color.FromArgb((int)(r + m), (int)(g + m), (int)(b + m));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_wheel == null || _wheel.Size != Size)
            {
                _wheel?.Dispose();
                _wheel = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                        _wheel.SetPixel(x, y, ColorAt(x, y) ?? BackColor);
            }
            e.Graphics.DrawImage(_wheel, 0, 0);
            // This stub shows the current colour as a 16-pixel square in the corner, where Cyotek
            // marks it on the wheel.
            using (var brush = new SolidBrush(_color))
                e.Graphics.FillRectangle(brush, 0, 0, 16, 16);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            var color = ColorAt(e.X, e.Y);
            if (color.HasValue)
            {
                Color = color.Value;
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
            base.OnMouseClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _wheel?.Dispose();
            base.Dispose(disposing);
        }
    }
}
