namespace JalriMex.UI
{
    partial class FrmPopLabelScan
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
            this.lblLabel = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.lblRemark = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblLabel.Location = new System.Drawing.Point(180, 52);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(160, 160);
            this.lblLabel.TabIndex = 0;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTips.Location = new System.Drawing.Point(198, 220);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(125, 20);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "微信扫码 下载图片";
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.White;
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleEx1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.titleEx1.Image = null;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(520, 40);
            this.titleEx1.TabIndex = 0;
            this.titleEx1.TabStop = false;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemark
            // 
            this.lblRemark.BackColor = System.Drawing.Color.Transparent;
            this.lblRemark.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemark.ForeColor = System.Drawing.Color.Silver;
            this.lblRemark.Location = new System.Drawing.Point(0, 245);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(520, 20);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "注：请将手机与电脑连接同一个局域网内并关闭电脑防火墙再扫码。";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRemark.Visible = false;
            // 
            // FrmPopLabelScan
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 280);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.titleEx1);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.lblLabel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPopLabelScan";
            this.Text = "扫码下载";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPopLabelScan_FormClosing);
            this.Load += new System.EventHandler(this.FrmPopLabelScan_Load);
            this.Shown += new System.EventHandler(this.FrmPopLabelScan_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel lblLabel;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TitleEx titleEx1;
        private System.Windows.Forms.Label lblRemark;
    }
}
