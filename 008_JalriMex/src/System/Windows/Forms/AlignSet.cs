/*
 * Three-button strip whose clicks all raise ClickChanged, passing the command string "Del", "Set"
 * or "Align" in place of the sender so subscribers switch on that string.
 */
namespace System.Windows.Forms
{
    public partial class AlignSet : UserControl
    {
        public AlignSet()
        {
            InitializeComponent();
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            this.ClickChanged?.Invoke("Del", e);
        }

        private void BtnSet_Click(object sender, EventArgs e)
        {
            this.ClickChanged?.Invoke("Set", e);
        }

        private void BtnAlign_Click(object sender, EventArgs e)
        {
            this.ClickChanged?.Invoke("Align", e);
        }

        public event EventHandler ClickChanged;
    }
}
