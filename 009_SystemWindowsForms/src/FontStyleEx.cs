using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 字体样式
    /// Bold, italic and underline buttons; Value is the styles that are on. A click turns one over
    /// and then raises Click, so the form reads the new Value.
    /// </summary>
    public class FontStyleEx : UserControl
    {
        private readonly Label[] btns = new Label[3];
        private readonly FontStyle[] styles = { FontStyle.Bold, FontStyle.Italic, FontStyle.Underline };
        private FontStyle _value = FontStyle.Regular;

        public FontStyleEx()
        {
            this.SuspendLayout();
            // The buttons are added in reverse because a left-docked control added later sits
            // further left. This order gives B, I, U from left to right, with btns[i] paired to
            // styles[i].
            for (int i = 2; i >= 0; i--)
            {
                btns[i] = new Label
                {
                    Text = "BIU"[i].ToString(),
                    Dock = DockStyle.Left,
                    Width = 32,
                    Cursor = Cursors.Hand,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font("Arial", 14F, styles[i], GraphicsUnit.Pixel)
                };
                btns[i].Click += Button_Click;
                this.Controls.Add(btns[i]);
            }
            this.Size = new Size(97, 32);
            this.ResumeLayout(false);
            // This is set after the buttons exist, because the setter colours each one.
            Value = FontStyle.Regular;
        }

        /// <summary>
        /// 样式
        /// </summary>
        [Browsable(true)]
        public FontStyle Value
        {
            set
            {
                _value = value;
                for (int i = 0; i < 3; i++)
                {
                    var on = value.HasFlag(styles[i]);
                    btns[i].BackColor = on ? Color.FromArgb(32, 119, 198) : Color.White;
                    btns[i].ForeColor = on ? Color.White : Color.FromArgb(51, 51, 51);
                }
            }
            get { return _value; }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // XOR turns over only the clicked style and keeps the rest: Bold|Italic with B clicked
            // gives Italic.
            Value = _value ^ styles[Array.IndexOf(btns, sender)];
            // Click is raised after Value changes, so handlers read the new styles.
            OnClick(e);
        }
    }
}
