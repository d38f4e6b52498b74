/*
 * Labelled colour swatch: a title label on the left and a panel painted as a rounded rectangle in
 * Back with a light grey outline. Clicking the panel opens a modal FrmColor seeded with Back and
 * ColorType. Its ValueChanged updates Back, which repaints the swatch, and once the dialog closes
 * this control raises its own ValueChanged with Back as the sender.
 */
using System.Drawing;

namespace System.Windows.Forms
{
    public partial class ColorPanel : UserControl
    {
        public ColorPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Value reads and writes the title label's background, not Back; only white also resets
        /// the title text to dark grey, and other colours leave ForeColor as it was.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color Value
        {
            get
            {
                return this.lblTitle.BackColor;
            }
            set
            {
                this.lblTitle.BackColor = value;
                if (value == Color.White) {
                    this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        public string Title
        {
            get
            {
                return this.lblTitle.Text;
            }
            set
            {
                this.lblTitle.Text = value.ToString();
            }
        }

        [System.ComponentModel.Browsable(true)]
        public int TitleWidth
        {
            get
            {
                return this.lblTitle.Width;
            }
            set
            {
                this.lblTitle.Width = value;
            }
        }

        /// <summary>
        /// The colours the picker offers on ink screens: 2 black and white, 3 adds red, 4 yellow,
        /// 5 blue (FrmColor's ColorType).
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int ColorType { get; set; } = 3;

        [System.ComponentModel.Browsable(true)]
        public Color Back
        {
            get
            {
                return _Back;
            }
            set
            {
                _Back = value;
                // Refresh repaints the swatch at once, so TxtBack_Paint picks up the new colour.
                this.txtBack.Refresh();
            }
        }

        private void Ctl_Click(object sender, EventArgs e)
        {
            using (var f = new JalriMex.UI.FrmColor(this.Back, this.ColorType))
            {
                f.ValueChanged += (color, _e) =>
                {
                    this.Back = (Color)color;
                    this.txtBack.Refresh();
                };
                f.ShowDialog(this.ParentForm);
            }
            // Fires after the dialog closes whether or not the colour changed, passing the current
            // Back boxed as the sender.
            this.ValueChanged?.Invoke(this.Back, e);
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Builds a closed outline from four 10-pixel corner arcs joined by straight edges; for an
        /// 80 by 34 panel the call gets 79 by 33, placing the arcs at x 0 and 69 and at y 0 and 23.
        /// </summary>
        private static Drawing.Drawing2D.GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            radius = 10;
            Drawing.Drawing2D.GraphicsPath gp = new Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(x + width - radius, y, radius, radius, 270, 90);
            gp.AddArc(x + width - radius, y + height - radius, radius, radius, 0, 90);
            gp.AddArc(x, y + height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }

        private void TxtBack_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            var rect = new Rectangle(0, 0, this.txtBack.Width, this.txtBack.Height);
            SolidBrush brushl = new SolidBrush(this.Back);
            // Taking one off the width and height keeps the 1-pixel outline on the right and
            // bottom edges inside the panel instead of clipped.
            e.Graphics.FillPath(brushl, DrawRoundRect(rect.X, rect.Y, rect.Width - 1, rect.Height - 1, 0));
            Pen pl = new Pen(Color.FromArgb(228, 228, 228), 1);
            e.Graphics.DrawPath(pl, DrawRoundRect(rect.X, rect.Y, rect.Width - 1, rect.Height - 1, 0));
        }
    }
}
