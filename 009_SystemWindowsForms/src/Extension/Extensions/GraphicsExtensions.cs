using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.Extension.Extensions
{
    /// <summary>
    /// 绘图扩展
    /// </summary>
    public static class GraphicsExtensions
    {
        /// <summary>
        /// Paints the rounded box of LabelEx, PanelEx and MarkEx: the fill in back, then a border
        /// of the given width in border. A border of 0 draws no outline; a transparent back draws
        /// no fill, so the parent shows through.
        /// </summary>
        public static void FillRoundRectangle(this Graphics g, Rectangle rect, Color back, Color border, int width, int radius)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The outline is drawn inside the bounds: a 1 px border on a 90x32 box runs 0..89.
            var inner = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            using (var path = RoundRect.Path(inner, radius))
            {
                if (back.A > 0)
                    using (var brush = new SolidBrush(back))
                        g.FillPath(brush, path);
                if (width > 0 && border.A > 0)
                    using (var pen = new Pen(border, width))
                        g.DrawPath(pen, path);
            }
        }
    }
}
