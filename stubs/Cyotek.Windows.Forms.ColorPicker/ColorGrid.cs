// Stand-in for Cyotek.Windows.Forms.ColorGrid (Cyotek colour picker, not served by any package
// registry here): a grid of swatches of the named web colours, a click picks one.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    public class ColorGrid : Control, IColorControl
    {
        private const int Cell = 16;
        private static readonly Color[] Swatches = Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
            .Select(Color.FromKnownColor).Where(c => !c.IsSystemColor && c.A == 255)
            .OrderBy(c => c.GetHue()).ThenBy(c => c.GetBrightness()).ToArray();
        private Color _color;

        public event EventHandler ColorChanged;

        public ColorGrid()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// The grid shows only the fixed swatches; there is no row of user colours to hide.
        /// </summary>
        public bool ShowCustomColors { get; set; }

        public Color Color
        {
            get { return _color; }
            set { _color = value; Invalidate(); }
        }

        private int Columns => Math.Max(1, Width / Cell);

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int i = 0; i < Swatches.Length; i++)
            {
                var rect = new Rectangle(i % Columns * Cell, i / Columns * Cell, Cell - 1, Cell - 1);
                using (var brush = new SolidBrush(Swatches[i]))
                    e.Graphics.FillRectangle(brush, rect);
                if (Swatches[i].ToArgb() == _color.ToArgb())
                    e.Graphics.DrawRectangle(Pens.Black, rect);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            var i = e.Y / Cell * Columns + e.X / Cell;
            if (e.X < Columns * Cell && i < Swatches.Length)
            {
                Color = Swatches[i];
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
            base.OnMouseClick(e);
        }
    }
}
