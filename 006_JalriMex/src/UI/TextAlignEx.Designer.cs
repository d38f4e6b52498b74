namespace System.Windows.Forms
{
    partial class TextAlignEx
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
            this.UI051011 = new System.Windows.Forms.Label();
            this.UI051012 = new System.Windows.Forms.Label();
            this.UI051013 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // UI051011
            // 
            this.UI051011.BackColor = System.Drawing.Color.FromArgb(32, 119, 198);
            this.UI051011.Dock = System.Windows.Forms.DockStyle.Left;
            this.UI051011.Image = global::JalriMex.UI.Properties.Resources.fontAlignL1;
            this.UI051011.Location = new System.Drawing.Point(0, 0);
            this.UI051011.Margin = new System.Windows.Forms.Padding(0);
            this.UI051011.Name = "UI051011";
            this.UI051011.Size = new System.Drawing.Size(32, 32);
            this.UI051011.TabIndex = 1;
            this.UI051011.Tag = "1";
            this.UI051011.Click += new System.EventHandler(this.UI051011_Click);
            // 
            // UI051012
            // 
            this.UI051012.BackColor = System.Drawing.Color.White;
            this.UI051012.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI051012.Image = global::JalriMex.UI.Properties.Resources.fontAlignM2;
            this.UI051012.Location = new System.Drawing.Point(32, 0);
            this.UI051012.Margin = new System.Windows.Forms.Padding(0);
            this.UI051012.Name = "UI051012";
            this.UI051012.Size = new System.Drawing.Size(33, 32);
            this.UI051012.TabIndex = 2;
            this.UI051012.Tag = "2";
            this.UI051012.Click += new System.EventHandler(this.UI051011_Click);
            // 
            // UI051013
            // 
            this.UI051013.BackColor = System.Drawing.Color.White;
            this.UI051013.Dock = System.Windows.Forms.DockStyle.Right;
            this.UI051013.Image = global::JalriMex.UI.Properties.Resources.fontAlignR2;
            this.UI051013.Location = new System.Drawing.Point(65, 0);
            this.UI051013.Margin = new System.Windows.Forms.Padding(0);
            this.UI051013.Name = "UI051013";
            this.UI051013.Size = new System.Drawing.Size(32, 32);
            this.UI051013.TabIndex = 3;
            this.UI051013.Tag = "3";
            this.UI051013.Click += new System.EventHandler(this.UI051011_Click);
            // 
            // TextAlignEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.UI051012);
            this.Controls.Add(this.UI051011);
            this.Controls.Add(this.UI051013);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "TextAlignEx";
            this.Size = new System.Drawing.Size(97, 32);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label UI051012;
        private System.Windows.Forms.Label UI051011;
        private System.Windows.Forms.Label UI051013;
    }
}
