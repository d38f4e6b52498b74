using System.Windows.Forms;

namespace JalriMex.Install.Core
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.btnInstall = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.TextBox();
            this.lblBorder = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Panel();
            this.lblLevel = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblIcon = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.btnCreateShortcut = new System.Windows.Forms.CheckBox();
            this.btnAutoRun = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new ProgressBar();
            this.lblFramework = new System.Windows.Forms.Label();
            this.lblHead.SuspendLayout();
            this.PNLMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInstall
            // 
            this.btnInstall.BackColor = System.Drawing.Color.Transparent;
            this.btnInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstall.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnInstall.ForeColor = System.Drawing.Color.White;
            this.btnInstall.Image = global::JalriMex.Install.Core.Properties.Resources.button;
            this.btnInstall.Location = new System.Drawing.Point(229, 200);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(162, 43);
            this.btnInstall.TabIndex = 26;
            this.btnInstall.Text = "开始安装";
            this.btnInstall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnInstall.Click += new System.EventHandler(this.Install_Click);
            this.btnInstall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Install_MouseDown);
            this.btnInstall.MouseLeave += new System.EventHandler(this.Install_MouseLeave);
            this.btnInstall.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Install_MouseMove);
            // 
            // lblSelect
            // 
            this.lblSelect.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblSelect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSelect.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelect.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSelect.Location = new System.Drawing.Point(75, 356);
            this.lblSelect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(385, 19);
            this.lblSelect.TabIndex = 1;
            this.lblSelect.TextChanged += new System.EventHandler(this.lblSelect_TextChanged);
            // 
            // lblBorder
            // 
            this.lblBorder.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblBorder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblBorder.Image = global::JalriMex.Install.Core.Properties.Resources.textbox;
            this.lblBorder.Location = new System.Drawing.Point(68, 351);
            this.lblBorder.Margin = new System.Windows.Forms.Padding(0);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(400, 29);
            this.lblBorder.TabIndex = 6;
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.lblLine.Location = new System.Drawing.Point(0, 331);
            this.lblLine.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(620, 1);
            this.lblLine.TabIndex = 21;
            // 
            // lblLevel
            // 
            this.lblLevel.BackColor = System.Drawing.Color.Transparent;
            this.lblLevel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLevel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLevel.ForeColor = System.Drawing.Color.FromArgb(128, 184, 252);
            this.lblLevel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLevel.Location = new System.Drawing.Point(343, 273);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(275, 54);
            this.lblLevel.TabIndex = 10;
            this.lblLevel.Text = "更改安装目录";
            this.lblLevel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblLevel.Click += new System.EventHandler(this.HighLevel_Click);
            // 
            // lblPath
            // 
            this.lblPath.BackColor = System.Drawing.Color.FromArgb(236, 102, 23);
            this.lblPath.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPath.ForeColor = System.Drawing.Color.White;
            this.lblPath.Location = new System.Drawing.Point(472, 351);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(80, 29);
            this.lblPath.TabIndex = 3;
            this.lblPath.Tag = "";
            this.lblPath.Text = "浏览";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPath.Click += new System.EventHandler(this.Path_Click);
            this.lblPath.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Path_MouseDown);
            this.lblPath.MouseLeave += new System.EventHandler(this.Path_MouseLeave);
            this.lblPath.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Path_MouseMove);
            // 
            // lblHead
            // 
            this.lblHead.BackColor = System.Drawing.Color.FromArgb(73, 163, 254);
            this.lblHead.Controls.Add(this.btnExit);
            this.lblHead.Controls.Add(this.lblTitle);
            this.lblHead.Controls.Add(this.lblIcon);
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(620, 130);
            this.lblHead.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(128, 184, 252);
            this.btnExit.Image = global::JalriMex.Install.Core.Properties.Resources.close;
            this.btnExit.Location = new System.Drawing.Point(570, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 17;
            this.btnExit.Click += new System.EventHandler(this.Close_Click);
            this.btnExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Exit_MouseDown);
            this.btnExit.MouseLeave += new System.EventHandler(this.Exit_MouseLeave);
            this.btnExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Exit_MouseMove);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(128, 184, 252);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(100, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(520, 130);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "程序安装";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIcon
            // 
            this.lblIcon.BackColor = System.Drawing.Color.FromArgb(128, 184, 252);
            this.lblIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIcon.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIcon.ForeColor = System.Drawing.Color.White;
            this.lblIcon.Image = global::JalriMex.Install.Core.Properties.Resources.install;
            this.lblIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIcon.Location = new System.Drawing.Point(0, 0);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Padding = new System.Windows.Forms.Padding(34, 0, 0, 0);
            this.lblIcon.Size = new System.Drawing.Size(100, 130);
            this.lblIcon.TabIndex = 18;
            this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTips
            // 
            this.lblTips.AutoEllipsis = true;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTips.Location = new System.Drawing.Point(10, 242);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(600, 20);
            this.lblTips.TabIndex = 28;
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNLMain
            // 
            this.PNLMain.Controls.Add(this.btnCreateShortcut);
            this.PNLMain.Controls.Add(this.btnAutoRun);
            this.PNLMain.Controls.Add(this.btnInstall);
            this.PNLMain.Controls.Add(this.lblTips);
            this.PNLMain.Controls.Add(this.progressBar1);
            this.PNLMain.Controls.Add(this.lblSelect);
            this.PNLMain.Controls.Add(this.lblBorder);
            this.PNLMain.Controls.Add(this.lblLine);
            this.PNLMain.Controls.Add(this.lblLevel);
            this.PNLMain.Controls.Add(this.lblPath);
            this.PNLMain.Controls.Add(this.lblHead);
            this.PNLMain.Controls.Add(this.lblFramework);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 0);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Size = new System.Drawing.Size(620, 330);
            this.PNLMain.TabIndex = 29;
            // 
            // btnCreateShortcut
            // 
            this.btnCreateShortcut.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnCreateShortcut.AutoSize = true;
            this.btnCreateShortcut.Checked = true;
            this.btnCreateShortcut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCreateShortcut.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btnCreateShortcut.FlatAppearance.BorderSize = 0;
            this.btnCreateShortcut.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCreateShortcut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCreateShortcut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCreateShortcut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateShortcut.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreateShortcut.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnCreateShortcut.Image = global::JalriMex.Install.Core.Properties.Resources.select_on;
            this.btnCreateShortcut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateShortcut.Location = new System.Drawing.Point(208, 386);
            this.btnCreateShortcut.Name = "btnCreateShortcut";
            this.btnCreateShortcut.Size = new System.Drawing.Size(151, 30);
            this.btnCreateShortcut.TabIndex = 29;
            this.btnCreateShortcut.Text = "创建桌面快捷方式";
            this.btnCreateShortcut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCreateShortcut.UseVisualStyleBackColor = true;
            this.btnCreateShortcut.CheckedChanged += new System.EventHandler(this.btnCreateShortcut_CheckedChanged);
            // 
            // btnAutoRun
            // 
            this.btnAutoRun.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnAutoRun.AutoSize = true;
            this.btnAutoRun.Checked = true;
            this.btnAutoRun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnAutoRun.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btnAutoRun.FlatAppearance.BorderSize = 0;
            this.btnAutoRun.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnAutoRun.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAutoRun.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAutoRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoRun.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAutoRun.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnAutoRun.Image = global::JalriMex.Install.Core.Properties.Resources.select_on;
            this.btnAutoRun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAutoRun.Location = new System.Drawing.Point(64, 386);
            this.btnAutoRun.Name = "btnAutoRun";
            this.btnAutoRun.Size = new System.Drawing.Size(123, 30);
            this.btnAutoRun.TabIndex = 29;
            this.btnAutoRun.Text = "开机自动启动";
            this.btnAutoRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAutoRun.UseVisualStyleBackColor = true;
            this.btnAutoRun.CheckedChanged += new System.EventHandler(this.btnAutoRun_CheckedChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.progressBar1.ForeColor = System.Drawing.Color.LimeGreen;
            this.progressBar1.Location = new System.Drawing.Point(10, 186);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(600, 38);
            this.progressBar1.TabIndex = 27;
            this.progressBar1.Visible = false;
            // 
            // lblFramework
            // 
            this.lblFramework.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFramework.ForeColor = System.Drawing.Color.LightGray;
            this.lblFramework.Location = new System.Drawing.Point(1, 309);
            this.lblFramework.Name = "lblFramework";
            this.lblFramework.Size = new System.Drawing.Size(620, 20);
            this.lblFramework.TabIndex = 31;
            this.lblFramework.Text = ".NET Framework Version 4.5 or later is not detected.";
            this.lblFramework.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(620, 330);
            this.Controls.Add(this.PNLMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "程序安装";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.lblHead.ResumeLayout(false);
            this.PNLMain.ResumeLayout(false);
            this.PNLMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox lblSelect;
        private System.Windows.Forms.Label lblBorder;
        private System.Windows.Forms.Panel lblHead;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label btnInstall;
        private System.Windows.Forms.Panel lblLine;
        private ProgressBar progressBar1;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.CheckBox btnAutoRun;
        private System.Windows.Forms.CheckBox btnCreateShortcut;
        private System.Windows.Forms.Label lblFramework;
        private System.Windows.Forms.Label lblIcon;
        protected System.Windows.Forms.Label lblTitle;
    }
}
