/*
 * Vertical menu of six alignment labels that turn blue under the mouse and, when clicked, pass the
 * clicked label on through the public EventHandler field.
 */
using System.Drawing;

namespace System.Windows.Forms
{
    public partial class AlignLabel : UserControl
    {
        public AlignLabel()
        {
            InitializeComponent();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            var lbl = sender as Label;
            if (lbl != null)
            {
                // The sender stays the clicked label, so a subscriber tells the alignment apart by
                // which label it is.
                this.EventHandler?.Invoke(sender, e);
            }
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            Label l = sender as Label;
            if (l != null)
            {
                l.BackColor = Color.FromArgb(86, 162, 254);
            }
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            Label l = sender as Label;
            if (l != null)
            {
                l.BackColor = Color.FromArgb(58, 58, 59);
            }
        }
    }
}
