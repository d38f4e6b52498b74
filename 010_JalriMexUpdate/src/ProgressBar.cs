/*
 * Setting Value clamps it and repaints; OnPaint fills that share of the width from the left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.Update
{
    /// <summary>
    /// A flat progress bar: Value (0 to 100) of its width in ForeColor over BackColor.
    /// </summary>
    public class ProgressBar : Control
    {
        private int _value;

        public ProgressBar()
        {
            DoubleBuffered = true;
        }

        public int Value
        {
            get => _value;
            set
            {
                // 150 is stored as 100, and -5 as 0.
                _value = Math.Max(0, Math.Min(100, value));
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(ForeColor))
            {
                // Integer division: a 250 px bar at 33 fills 8250 / 100 = 82 px.
                e.Graphics.FillRectangle(brush, 0, 0, Width * _value / 100, Height);
            }
        }
    }
}
