namespace JalriMex.UI
{
    partial class FrmPriceLabelPreview
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.M = new System.Windows.Forms.Panel();
            this.M1 = new System.Windows.Forms.Panel();
            this.M2 = new System.Windows.Forms.Panel();
            this.M3 = new System.Windows.Forms.Panel();
            this.M4 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // M
            // 
            this.M.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.M.BackColor = System.Drawing.Color.White;
            this.M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M.Location = new System.Drawing.Point(112, 25);
            this.M.Name = "M";
            this.M.Size = new System.Drawing.Size(363, 582);
            this.M.TabIndex = 0;
            // 
            // M1
            // 
            this.M1.BackColor = System.Drawing.Color.White;
            this.M1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M1.Location = new System.Drawing.Point(1, 25);
            this.M1.Name = "M1";
            this.M1.Size = new System.Drawing.Size(88, 140);
            this.M1.TabIndex = 1;
            this.M1.Visible = false;
            // 
            // M2
            // 
            this.M2.BackColor = System.Drawing.Color.White;
            this.M2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M2.Location = new System.Drawing.Point(1, 173);
            this.M2.Name = "M2";
            this.M2.Size = new System.Drawing.Size(88, 140);
            this.M2.TabIndex = 2;
            this.M2.Visible = false;
            // 
            // M3
            // 
            this.M3.BackColor = System.Drawing.Color.White;
            this.M3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M3.Location = new System.Drawing.Point(1, 320);
            this.M3.Name = "M3";
            this.M3.Size = new System.Drawing.Size(88, 140);
            this.M3.TabIndex = 3;
            this.M3.Visible = false;
            // 
            // M4
            // 
            this.M4.BackColor = System.Drawing.Color.White;
            this.M4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M4.Location = new System.Drawing.Point(1, 467);
            this.M4.Name = "M4";
            this.M4.Size = new System.Drawing.Size(88, 140);
            this.M4.TabIndex = 4;
            this.M4.Visible = false;
            // 
            // FrmPriceLabelPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::JalriMex.UI.Properties.Resources.lblPreview;
            this.ClientSize = new System.Drawing.Size(521, 610);
            this.Controls.Add(this.M4);
            this.Controls.Add(this.M3);
            this.Controls.Add(this.M2);
            this.Controls.Add(this.M1);
            this.Controls.Add(this.M);
            this.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.Name = "FrmPriceLabelPreview";
            this.Padding = new System.Windows.Forms.Padding(50);
            this.Text = "价签模板预览";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmPriceLabelPreview_Load);
            this.Click += new System.EventHandler(this.BtnClose_Click);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel M;
        private System.Windows.Forms.Panel M1;
        private System.Windows.Forms.Panel M2;
        private System.Windows.Forms.Panel M3;
        private System.Windows.Forms.Panel M4;
    }
}
