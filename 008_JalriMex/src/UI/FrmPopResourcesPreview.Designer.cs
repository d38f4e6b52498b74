namespace JalriMex.UI
{
    partial class FrmPopResourcesPreview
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.M = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // M
            // 
            this.M.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.M.BackColor = System.Drawing.Color.Silver;
            this.M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.M.Location = new System.Drawing.Point(0, 30);
            this.M.Name = "M";
            this.M.Size = new System.Drawing.Size(490, 579);
            this.M.TabIndex = 0;
            // 
            // FrmPopResourcesPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::JalriMex.UI.Properties.Resources.lblPreview;
            this.ClientSize = new System.Drawing.Size(521, 610);
            this.Controls.Add(this.M);
            this.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.Name = "FrmPopResourcesPreview";
            this.Padding = new System.Windows.Forms.Padding(50);
            this.Text = "资源图片预览";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmPopResourcesPreview_Load);
            this.Click += new System.EventHandler(this.BtnClose_Click);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
