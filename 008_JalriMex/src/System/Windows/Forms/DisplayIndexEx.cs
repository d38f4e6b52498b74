/*
 * Bar of four layer-order buttons (up, down, top, bottom) that all forward their clicks unchanged
 * to the public Click field.
 */
namespace System.Windows.Forms
{
    public partial class DisplayIndexEx : UserControl
    {
        public DisplayIndexEx()
        {
            InitializeComponent();
        }

        private void BtnSetU_Click(object sender, EventArgs e)
        {
            // Subscribers tell the four buttons apart only by comparing the sender.
            this.Click?.Invoke(sender, e);
        }

        private void BtnSetD_Click(object sender, EventArgs e)
        {
            this.Click?.Invoke(sender, e);
        }

        private void BtnSetT_Click(object sender, EventArgs e)
        {
            this.Click?.Invoke(sender, e);
        }

        private void BtnSetB_Click(object sender, EventArgs e)
        {
            this.Click?.Invoke(sender, e);
        }

    }
}
