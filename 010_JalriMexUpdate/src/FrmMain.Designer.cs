namespace JalriMex.Update
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.progressBar1 = new JalriMex.Update.ProgressBar();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblIcon = new System.Windows.Forms.Label();
            this.lblLoad = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Panel();
            this.PNLMain.SuspendLayout();
            this.lblHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.progressBar1.ForeColor = System.Drawing.Color.LimeGreen;
            this.progressBar1.Location = new System.Drawing.Point(10, 56);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(600, 38);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.Image = global::JalriMex.Update.Properties.Resources.close;
            this.btnExit.Location = new System.Drawing.Point(570, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 16;
            this.btnExit.Click += new System.EventHandler(this.Exit_Click);
            this.btnExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Exit_MouseDown);
            this.btnExit.MouseLeave += new System.EventHandler(this.Exit_MouseLeave);
            this.btnExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Exit_MouseMove);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(184)))), ((int)(((byte)(252)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(90, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(530, 130);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.Text = "程序更新中...";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIcon
            // 
            this.lblIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(184)))), ((int)(((byte)(252)))));
            this.lblIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIcon.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIcon.ForeColor = System.Drawing.Color.White;
            this.lblIcon.Image = global::JalriMex.Update.Properties.Resources.up;
            this.lblIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIcon.Location = new System.Drawing.Point(0, 0);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Padding = new System.Windows.Forms.Padding(34, 0, 0, 0);
            this.lblIcon.Size = new System.Drawing.Size(90, 130);
            this.lblIcon.TabIndex = 5;
            this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoad
            // 
            this.lblLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoad.BackColor = System.Drawing.Color.Transparent;
            this.lblLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLoad.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLoad.Location = new System.Drawing.Point(200, 70);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(220, 48);
            this.lblLoad.TabIndex = 18;
            this.lblLoad.Text = "正在检查更新......";
            this.lblLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMsg.AutoEllipsis = true;
            this.lblMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblMsg.Location = new System.Drawing.Point(10, 82);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(600, 24);
            this.lblMsg.TabIndex = 21;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMsg.Visible = false;
            // 
            // lblTips
            // 
            this.lblTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTips.AutoEllipsis = true;
            this.lblTips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTips.Location = new System.Drawing.Point(10, 112);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(600, 20);
            this.lblTips.TabIndex = 20;
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Visible = false;
            // 
            // PNLMain
            // 
            this.PNLMain.BackColor = System.Drawing.Color.White;
            this.PNLMain.Controls.Add(this.btnCancel);
            this.PNLMain.Controls.Add(this.lblLoad);
            this.PNLMain.Controls.Add(this.lblMsg);
            this.PNLMain.Controls.Add(this.lblTips);
            this.PNLMain.Controls.Add(this.progressBar1);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 130);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Size = new System.Drawing.Size(620, 200);
            this.PNLMain.TabIndex = 24;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Image = global::JalriMex.Update.Properties.Resources.button;
            this.btnCancel.Location = new System.Drawing.Point(229, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(162, 43);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "确定";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.Exit_Click);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnExit_MouseDown);
            this.btnCancel.MouseLeave += new System.EventHandler(this.BtnExit_MouseLeave);
            this.btnCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnExit_MouseMove);
            // 
            // lblHead
            // 
            this.lblHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(184)))), ((int)(((byte)(252)))));
            this.lblHead.Controls.Add(this.btnExit);
            this.lblHead.Controls.Add(this.lblTitle);
            this.lblHead.Controls.Add(this.lblIcon);
            this.lblHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(620, 130);
            this.lblHead.TabIndex = 25;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(620, 330);
            this.Controls.Add(this.PNLMain);
            this.Controls.Add(this.lblHead);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AuxiliaryToolUpdate";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.PNLMain.ResumeLayout(false);
            this.lblHead.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private ProgressBar progressBar1;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLoad;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.Label btnCancel;
        private System.Windows.Forms.Panel lblHead;
    }
}
