namespace JalriMex.UI
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.UI06 = new System.Windows.Forms.Label();
            this.UI08 = new System.Windows.Forms.Label();
            this.main = new System.Windows.Forms.Panel();
            this.container = new System.Windows.Forms.Panel();
            this.topMenu = new System.Windows.Forms.Panel();
            this.flpMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLine = new System.Windows.Forms.Label();
            this.UI04 = new System.Windows.Forms.Label();
            this.UI07 = new System.Windows.Forms.TitleEx();
            this.UI10 = new System.Windows.Forms.LabelEx();
            this.UI09 = new System.Windows.Forms.Label();
            this.UI02 = new System.Windows.Forms.Label();
            this.lblLogo = new JalriMex.UI.Controls.LogoEx();
            this.navbar = new System.Windows.Forms.Panel();
            this.navMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.main.SuspendLayout();
            this.topMenu.SuspendLayout();
            this.UI07.SuspendLayout();
            this.navbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI06
            // 
            this.UI06.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI06.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI06.Image = global::JalriMex.UI.Properties.Resources.icoDown1;
            this.UI06.Location = new System.Drawing.Point(1136, 0);
            this.UI06.Margin = new System.Windows.Forms.Padding(0);
            this.UI06.Name = "UI06";
            this.UI06.Size = new System.Drawing.Size(46, 46);
            this.UI06.TabIndex = 0;
            this.UI06.Click += new System.EventHandler(this.UI06_Click);
            this.UI06.MouseLeave += new System.EventHandler(this.BtnDownload_MouseLeave);
            this.UI06.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnDownload_MouseMove);
            // 
            // UI08
            // 
            this.UI08.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI08.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI08.Image = global::JalriMex.UI.Properties.Resources.icoSet;
            this.UI08.Location = new System.Drawing.Point(1182, 0);
            this.UI08.Margin = new System.Windows.Forms.Padding(0);
            this.UI08.Name = "UI08";
            this.UI08.Size = new System.Drawing.Size(46, 46);
            this.UI08.TabIndex = 0;
            this.UI08.Click += new System.EventHandler(this.UI08_Click);
            this.UI08.MouseLeave += new System.EventHandler(this.BtnDownload_MouseLeave);
            this.UI08.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnDownload_MouseMove);
            // 
            // UI02
            // 
            this.UI02.AutoSize = true;
            this.UI02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UI02.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02.ForeColor = System.Drawing.Color.White;
            this.UI02.Image = global::JalriMex.UI.Properties.Resources.btnCorner;
            this.UI02.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.UI02.Location = new System.Drawing.Point(248, 13);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(72, 20);
            this.UI02.TabIndex = 0;
            this.UI02.Text = "V1.2.10    ";
            this.UI02.Click += new System.EventHandler(this.LblVersion_Click);
            this.UI02.Visible = false;
            // 
            // main
            // 
            this.main.Controls.Add(this.container);
            this.main.Controls.Add(this.topMenu);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(100, 46);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(1266, 722);
            this.main.TabIndex = 0;
            // 
            // container
            // 
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 32);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(1266, 690);
            this.container.TabIndex = 0;
            // 
            // topMenu
            // 
            this.topMenu.BackColor = System.Drawing.Color.White;
            this.topMenu.Controls.Add(this.flpMenu);
            this.topMenu.Controls.Add(this.lblLine);
            this.topMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(1266, 32);
            this.topMenu.TabIndex = 0;
            // 
            // flpMenu
            // 
            this.flpMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMenu.Location = new System.Drawing.Point(0, 0);
            this.flpMenu.Margin = new System.Windows.Forms.Padding(0);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new System.Drawing.Size(1266, 31);
            this.flpMenu.TabIndex = 0;
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lblLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLine.Location = new System.Drawing.Point(0, 31);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(1266, 1);
            this.lblLine.TabIndex = 0;
            this.lblLine.Text = "lblLine";
            // 
            // UI04
            // 
            this.UI04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI04.AutoEllipsis = true;
            this.UI04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI04.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI04.ForeColor = System.Drawing.Color.White;
            this.UI04.Image = global::JalriMex.UI.Properties.Resources.loading;
            this.UI04.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI04.Location = new System.Drawing.Point(796, 13);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(340, 20);
            this.UI04.TabIndex = 0;
            this.UI04.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI04.Visible = false;
            // 
            // UI07
            // 
            this.UI07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI07.Controls.Add(this.UI10);
            this.UI07.Controls.Add(this.UI09);
            this.UI07.Controls.Add(this.UI04);
            this.UI07.Controls.Add(this.UI08);
            this.UI07.Controls.Add(this.UI06);
            this.UI07.Controls.Add(this.UI02);
            this.UI07.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI07.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI07.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI07.Image = null;
            this.UI07.Location = new System.Drawing.Point(0, 0);
            this.UI07.Name = "UI07";
            this.UI07.Size = new System.Drawing.Size(1366, 46);
            this.UI07.TabIndex = 0;
            this.UI07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI10
            // 
            this.UI10._BackColor = System.Drawing.Color.White;
            this.UI10._Border = 0;
            this.UI10._BorderColor = System.Drawing.Color.Transparent;
            this.UI10._Radius = 10;
            this.UI10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.UI10.BackColor = System.Drawing.Color.Transparent;
            this.UI10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI10.Location = new System.Drawing.Point(548, 16);
            this.UI10.Name = "UI10";
            this.UI10.Size = new System.Drawing.Size(40, 16);
            this.UI10.TabIndex = 1;
            this.UI10.Text = "";
            this.UI10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI10.Visible = false;
            // 
            // UI09
            // 
            this.UI09.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UI09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI09.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI09.ForeColor = System.Drawing.Color.White;
            this.UI09.Location = new System.Drawing.Point(603, 13);
            this.UI09.Name = "UI09";
            this.UI09.Size = new System.Drawing.Size(160, 20);
            this.UI09.TabIndex = 1;
            this.UI09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLogo
            // 
            this.lblLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.lblLogo.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLogo.Location = new System.Drawing.Point(8, 8);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(300, 30);
            this.lblLogo.TabIndex = 0;
            // 
            // navbar
            // 
            this.navbar.BackColor = System.Drawing.Color.White;
            this.navbar.Controls.Add(this.navMenu);
            this.navbar.Dock = System.Windows.Forms.DockStyle.Left;
            this.navbar.Location = new System.Drawing.Point(0, 46);
            this.navbar.Name = "navbar";
            this.navbar.Size = new System.Drawing.Size(100, 722);
            this.navbar.TabIndex = 0;
            // 
            // navMenu
            // 
            this.navMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.navMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navMenu.Location = new System.Drawing.Point(0, 0);
            this.navMenu.Name = "navMenu";
            this.navMenu.Size = new System.Drawing.Size(100, 722);
            this.navMenu.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.main);
            this.Controls.Add(this.navbar);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.UI07);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标签工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.main.ResumeLayout(false);
            this.topMenu.ResumeLayout(false);
            this.UI07.ResumeLayout(false);
            this.UI07.PerformLayout();
            this.navbar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label UI06;
        private System.Windows.Forms.Label UI04;
        private System.Windows.Forms.TitleEx UI07;
        private System.Windows.Forms.Label UI08;
        private JalriMex.UI.Controls.LogoEx lblLogo;
        private System.Windows.Forms.Panel navbar;
        private System.Windows.Forms.FlowLayoutPanel navMenu;
        private System.Windows.Forms.Panel topMenu;
        private System.Windows.Forms.FlowLayoutPanel flpMenu;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label UI02;
        private System.Windows.Forms.LabelEx UI10;
        private System.Windows.Forms.Label UI09;
        public System.Windows.Forms.Panel main;
        public System.Windows.Forms.Panel container;
    }
}
