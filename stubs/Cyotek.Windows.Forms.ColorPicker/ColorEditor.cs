// Stand-in for Cyotek.Windows.Forms.ColorEditor (Cyotek colour picker, not served by any package
// registry here): red, green, blue and hex boxes for the colour; editing one changes it.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    /// <summary>
    /// This stub has only red, green, blue and hex boxes, with none for alpha, hue, saturation or
    /// lightness as the Cyotek editor has, and a colour edited in it always comes out opaque.
    /// </summary>
    public class ColorEditor : UserControl, IColorControl
    {
        private readonly NumericUpDown[] rgb = new NumericUpDown[3];
        private readonly TextBox hex = new TextBox { Width = 80 };
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
        private Color _color = Color.Black;
        private bool showing;

        public event EventHandler ColorChanged;

        public ColorEditor()
        {
            for (int i = 0; i < 3; i++)
            {
                panel.Controls.Add(new Label { Text = "RGB"[i].ToString(), AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
                rgb[i] = new NumericUpDown { Maximum = 255, Width = 60 };
                rgb[i].ValueChanged += (o, e) => Edited(Color.FromArgb((int)rgb[0].Value, (int)rgb[1].Value, (int)rgb[2].Value));
                panel.Controls.Add(rgb[i]);
            }
            panel.Controls.Add(new Label { Text = "#", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            hex.TextChanged += (o, e) =>
            {
                if (hex.Text.Length == 6 && int.TryParse(hex.Text, NumberStyles.HexNumber, null, out var argb))
                    Edited(Color.FromArgb(255, Color.FromArgb(argb)));
            };
            panel.Controls.Add(hex);
            Controls.Add(panel);
        }

        /// <summary>
        /// Horizontal lays the boxes out in a row, Vertical in a column.
        /// </summary>
        public Orientation Orientation
        {
            get { return panel.FlowDirection == FlowDirection.TopDown ? Orientation.Vertical : Orientation.Horizontal; }
            set { panel.FlowDirection = value == Orientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                showing = true;
                rgb[0].Value = value.R;
                rgb[1].Value = value.G;
                rgb[2].Value = value.B;
                hex.Text = (value.ToArgb() & 0xFFFFFF).ToString("X6");
                showing = false;
            }
        }

        private void Edited(Color color)
        {
            if (showing || color.ToArgb() == _color.ToArgb()) return;
            Color = color;
            ColorChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
