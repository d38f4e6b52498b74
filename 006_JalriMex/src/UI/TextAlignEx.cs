/*
 * A three-way alignment picker built from three labels for left, middle and right, with one click
 * handler shared by all three to set Value. The Value setter first resets every label to white
 * with its "2" image, then highlights the matching one in blue with its "1" image. The handler
 * then raises the control's own Click event.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalriMex.UI.Properties;
using System.Drawing;

namespace System.Windows.Forms
{
    using Resources = global::JalriMex.UI.Properties.Resources;

    public partial class TextAlignEx : UserControl
    {
        /// <summary>
        /// Starts as MiddleLeft without going through the setter; the designer already paints the
        /// left label as selected to match.
        /// </summary>
        ContentAlignment val = ContentAlignment.MiddleLeft;
        public TextAlignEx()
        {
            InitializeComponent();
        }

        [Browsable(true)]
        public ContentAlignment Value
        {
            get
            {
                return this.val;
            }
            set
            {
                this.val = value;
                UI051011.BackColor = this.UI051012.BackColor = this.UI051013.BackColor = Color.White;
                UI051011.Image = Resources.fontAlignL2;
                this.UI051012.Image = Resources.fontAlignM2;
                this.UI051013.Image = Resources.fontAlignR2;
                // Any other ContentAlignment, such as TopLeft, is stored but leaves all three
                // labels white.
                switch (this.val)
                {
                    case ContentAlignment.MiddleLeft:
                        this.UI051011.BackColor = Color.FromArgb(32, 119, 198);
                        this.UI051011.Image = Resources.fontAlignL1;
                        break;
                    case ContentAlignment.MiddleCenter:
                        this.UI051012.BackColor = Color.FromArgb(32, 119, 198);
                        this.UI051012.Image = Resources.fontAlignM1;
                        break;
                    case ContentAlignment.MiddleRight:
                        this.UI051013.BackColor = Color.FromArgb(32, 119, 198);
                        this.UI051013.Image = Resources.fontAlignR1;
                        break;
                }
            }
        }

        private void UI051011_Click(object sender, System.EventArgs e)
        {
            if (sender.Equals(UI051011))
            {
                this.Value = ContentAlignment.MiddleLeft;
            }
            else if (sender.Equals(UI051012))
            {
                this.Value = ContentAlignment.MiddleCenter;
            }
            else
            {
                // Any sender other than the left or middle label maps to MiddleRight; the designer
                // wires only the right label here.
                this.Value = ContentAlignment.MiddleRight;
            }

            // Raised after Value is updated, so Click subscribers read the new alignment.
            OnClick(e);
        }
    }
}
