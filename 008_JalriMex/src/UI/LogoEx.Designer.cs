using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class LogoEx
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LogoEx
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Font = new Font("微软雅黑", 26F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "LogoEx";
            this.Size = new Size(280, 30);
            this.DoubleBuffered = true;
            this.ResumeLayout(false);
        }
    }
}
