using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 复制模式
    /// A small panel with the three template modes a design can be copied to: btnMode0 (正常),
    /// btnMode1 (促销价) and btnMode2 (会员价). Each button's TabIndex is its mode number; the form
    /// hides the last one by making the panel 96 high.
    /// </summary>
    public class LabelCopy : UserControl
    {
        public Label btnMode0;
        public Label btnMode1;
        public Label btnMode2;
        private Label lblTitle;

        public LabelCopy()
        {
            this.SuspendLayout();
            lblTitle = new Label { Text = "复制到", Dock = DockStyle.Top, Height = 32, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(150, 150, 150) };
            btnMode2 = Mode("会员价", 2);
            btnMode1 = Mode("促销价", 1);
            btnMode0 = Mode("正常", 0);
            this.Controls.Add(lblTitle);
            this.BackColor = Color.White;
            this.Size = new Size(145, 128);
            this.ResumeLayout(false);
        }

        private Label Mode(string text, int mode)
        {
            var btn = new Label { Text = text, TabIndex = mode, Dock = DockStyle.Top, Height = 32, Cursor = Cursors.Hand, TextAlign = ContentAlignment.MiddleCenter };
            btn.MouseEnter += (_o, _e) => btn.BackColor = Color.FromArgb(240, 245, 255);
            btn.MouseLeave += (_o, _e) => btn.BackColor = Color.Transparent;
            this.Controls.Add(btn);
            return btn;
        }
    }
}
