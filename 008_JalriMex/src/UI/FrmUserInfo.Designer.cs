namespace JalriMex.UI
{
    partial class FrmUserInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MAIN = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // MAIN
            // 
            this.MAIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MAIN.Location = new System.Drawing.Point(1, 1);
            this.MAIN.Name = "MAIN";
            this.MAIN.Size = new System.Drawing.Size(134, 76);
            this.MAIN.TabIndex = 0;
            // 
            // FrmUserInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.ClientSize = new System.Drawing.Size(136, 78);
            this.ControlBox = false;
            this.Controls.Add(this.MAIN);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUserInfo";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.FrmUserInfo_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel MAIN;
    }
}
