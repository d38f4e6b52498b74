namespace System.Windows.Forms
{
    public partial class ColorPanel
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
            if (disposing && (components != null)) {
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtBack = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(47, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "颜色";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBack
            // 
            this.txtBack.BackColor = System.Drawing.Color.Transparent;
            this.txtBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBack.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBack.Location = new System.Drawing.Point(47, 0);
            this.txtBack.Name = "txtBack";
            this.txtBack.Size = new System.Drawing.Size(80, 34);
            this.txtBack.TabIndex = 1;
            this.txtBack.Click += new System.EventHandler(this.Ctl_Click);
            this.txtBack.Paint += new System.Windows.Forms.PaintEventHandler(this.TxtBack_Paint);
            // 
            // ColorPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtBack);
            this.Controls.Add(this.lblTitle);
            this.Name = "ColorPanel";
            this.Size = new System.Drawing.Size(127, 34);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel txtBack;
        public System.Drawing.Color _Back = System.Drawing.Color.White;
    }
}
