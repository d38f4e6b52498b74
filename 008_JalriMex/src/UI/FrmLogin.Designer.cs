namespace JalriMex.UI
{
    partial class FrmLogin
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.UI01 = new System.Windows.Forms.Label();
            this.UI0108 = new System.Windows.Forms.Label();
            this.UI0107 = new System.Windows.Forms.Label();
            this.UI0109 = new System.Windows.Forms.Label();
            this.UI0105 = new System.Windows.Forms.RadioBoxEx();
            this.UI0104 = new System.Windows.Forms.RadioBoxEx();
            this.UI0106 = new System.Windows.Forms.Label();
            this.UI0103 = new System.Windows.Forms.TextBoxEx();
            this.UI0102 = new System.Windows.Forms.TextBoxEx();
            this.UI0101 = new System.Windows.Forms.Label();
            this.UI04 = new System.Windows.Forms.Label();
            this.UI02 = new System.Windows.Forms.TitleEx();
            this.UI0301 = new System.Windows.Forms.Label();
            this.UI0302 = new System.Windows.Forms.PanelEx();
            this.UI030202 = new System.Windows.Forms.Label();
            this.UI030203 = new System.Windows.Forms.Label();
            this.UI030201 = new System.Windows.Forms.Label();
            this.UI03 = new System.Windows.Forms.PanelEx();
            this.UI05 = new JalriMex.UI.LogoEx();
            this.R01 = new System.Windows.Forms.PanelEx();
            this.R0106 = new System.Windows.Forms.PanelEx();
            this.R0108 = new System.Windows.Forms.LabelEx();
            this.R0111 = new System.Windows.Forms.LabelEx();
            this.R0110 = new System.Windows.Forms.Label();
            this.R0109 = new System.Windows.Forms.RadioBoxEx();
            this.R0101 = new System.Windows.Forms.Label();
            this.R0107 = new System.Windows.Forms.TextBoxEx();
            this.R0105 = new System.Windows.Forms.TextBoxEx();
            this.R0102 = new System.Windows.Forms.TextBoxEx();
            this.R0104 = new System.Windows.Forms.TextBoxEx();
            this.R0103 = new System.Windows.Forms.TextBoxEx();
            this.R0112 = new System.Windows.Forms.Label();
            this.R0113 = new System.Windows.Forms.Label();
            this.P01 = new System.Windows.Forms.PanelEx();
            this.P0102 = new System.Windows.Forms.TextBoxEx();
            this.P0104 = new System.Windows.Forms.TextBoxEx();
            this.P0103 = new System.Windows.Forms.TextBoxEx();
            this.P0106 = new System.Windows.Forms.PanelEx();
            this.P0108 = new System.Windows.Forms.LabelEx();
            this.P0109 = new System.Windows.Forms.LabelEx();
            this.P0101 = new System.Windows.Forms.Label();
            this.P0107 = new System.Windows.Forms.TextBoxEx();
            this.P0105 = new System.Windows.Forms.TextBoxEx();
            this.P0110 = new System.Windows.Forms.Label();
            this.UI01.SuspendLayout();
            this.UI0302.SuspendLayout();
            this.UI03.SuspendLayout();
            this.R01.SuspendLayout();
            this.P01.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.Transparent;
            this.UI01.Controls.Add(this.UI0107);
            this.UI01.Controls.Add(this.UI0109);
            this.UI01.Controls.Add(this.UI0105);
            this.UI01.Controls.Add(this.UI0104);
            this.UI01.Controls.Add(this.UI0106);
            this.UI01.Controls.Add(this.UI0103);
            this.UI01.Controls.Add(this.UI0102);
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Controls.Add(this.UI0108);
            this.UI01.Image = global::JalriMex.UI.Properties.Resources.bgLogin1;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(1024, 768);
            this.UI01.TabIndex = 1;
            this.UI01.Click += new System.EventHandler(this.LoginPanel_Click);
            // 
            // UI0108
            // 
            this.UI0108.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0108.Location = new System.Drawing.Point(781, 540);
            this.UI0108.Name = "UI0108";
            this.UI0108.Size = new System.Drawing.Size(83, 20);
            this.UI0108.TabIndex = 1;
            this.UI0108.Text = "没有账号？";
            this.UI0108.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0107
            // 
            this.UI0107.ForeColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.UI0107.Location = new System.Drawing.Point(620, 540);
            this.UI0107.Name = "UI0107";
            this.UI0107.Size = new System.Drawing.Size(74, 20);
            this.UI0107.TabIndex = 1;
            this.UI0107.Text = "找回密码";
            this.UI0107.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0107.Click += new System.EventHandler(this.BtnPwd_Click);
            // 
            // UI0109
            // 
            this.UI0109.ForeColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.UI0109.Location = new System.Drawing.Point(859, 540);
            this.UI0109.Name = "UI0109";
            this.UI0109.Size = new System.Drawing.Size(74, 20);
            this.UI0109.TabIndex = 1;
            this.UI0109.Text = "马上注册";
            this.UI0109.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0109.Click += new System.EventHandler(this.GoRegister_Click);
            // 
            // UI0105
            // 
            this.UI0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0105.Checked = false;
            this.UI0105.Code = null;
            this.UI0105.Location = new System.Drawing.Point(834, 426);
            this.UI0105.Name = "UI0105";
            this.UI0105.Size = new System.Drawing.Size(100, 30);
            this.UI0105.TabIndex = 1;
            this.UI0105.TabStop = false;
            this.UI0105.Title = "";
            this.UI0105.TitleWidth = 0;
            this.UI0105.Value = "记住密码";
            this.UI0105.CheckedChanged += new System.EventHandler(this.BtnPassword_CheckedChanged);
            // 
            // UI0104
            // 
            this.UI0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0104.Checked = true;
            this.UI0104.Code = null;
            this.UI0104.Location = new System.Drawing.Point(729, 426);
            this.UI0104.Name = "UI0104";
            this.UI0104.Size = new System.Drawing.Size(100, 30);
            this.UI0104.TabIndex = 1;
            this.UI0104.TabStop = false;
            this.UI0104.Title = "";
            this.UI0104.TitleWidth = 0;
            this.UI0104.Value = "记住账号";
            this.UI0104.CheckedChanged += new System.EventHandler(this.BtnAccount_CheckedChanged);
            // 
            // UI0106
            // 
            this.UI0106.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0106.BackColor = System.Drawing.Color.Transparent;
            this.UI0106.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0106.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0106.ForeColor = System.Drawing.Color.White;
            this.UI0106.Location = new System.Drawing.Point(622, 484);
            this.UI0106.Name = "UI0106";
            this.UI0106.Size = new System.Drawing.Size(295, 44);
            this.UI0106.TabIndex = 1;
            this.UI0106.Text = "登录";
            this.UI0106.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0106.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // UI0103
            // 
            this.UI0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0103.BackColor = System.Drawing.Color.White;
            this.UI0103.BorderColor = System.Drawing.Color.White;
            this.UI0103.Button = false;
            this.UI0103.Empty = false;
            this.UI0103.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0103.Keyboard = false;
            this.UI0103.Location = new System.Drawing.Point(663, 359);
            this.UI0103.Name = "UI0103";
            this.UI0103.PasswordChar = '●';
            this.UI0103.Prompt = "请输入密码";
            this.UI0103.ReadOnly = false;
            this.UI0103.Required = false;
            this.UI0103.Size = new System.Drawing.Size(254, 36);
            this.UI0103.TabIndex = 1;
            this.UI0103.Title = "";
            this.UI0103.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0103.TitleWidth = 0;
            this.UI0103.Value = "";
            // 
            // UI0102
            // 
            this.UI0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0102.BackColor = System.Drawing.Color.White;
            this.UI0102.BorderColor = System.Drawing.Color.White;
            this.UI0102.Button = false;
            this.UI0102.Empty = false;
            this.UI0102.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0102.Keyboard = false;
            this.UI0102.Location = new System.Drawing.Point(663, 294);
            this.UI0102.Name = "UI0102";
            this.UI0102.PasswordChar = '\0';
            this.UI0102.Prompt = "请输入账号";
            this.UI0102.ReadOnly = false;
            this.UI0102.Required = false;
            this.UI0102.Size = new System.Drawing.Size(254, 36);
            this.UI0102.TabIndex = 0;
            this.UI0102.Title = "";
            this.UI0102.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0102.TitleWidth = 0;
            this.UI0102.Value = "";
            // 
            // UI0101
            // 
            this.UI0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0101.BackColor = System.Drawing.Color.White;
            this.UI0101.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.ForeColor = System.Drawing.Color.FromArgb(79, 120, 253);
            this.UI0101.Location = new System.Drawing.Point(622, 224);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(295, 44);
            this.UI0101.TabIndex = 1;
            this.UI0101.Text = "登录";
            this.UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI04
            // 
            this.UI04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI04.BackColor = System.Drawing.Color.Transparent;
            this.UI04.ForeColor = System.Drawing.Color.FromArgb(79, 120, 253);
            this.UI04.Location = new System.Drawing.Point(10, 738);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(300, 20);
            this.UI04.TabIndex = 1;
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.Transparent;
            this.UI02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.UI02.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI02.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02.ForeColor = System.Drawing.Color.White;
            this.UI02.Location = new System.Drawing.Point(0, 0);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1024, 60);
            this.UI02.TabIndex = 1;
            this.UI02.TabStop = false;
            this.UI02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0301
            // 
            this.UI0301.BackColor = System.Drawing.Color.Transparent;
            this.UI0301.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.ForeColor = System.Drawing.Color.White;
            this.UI0301.Image = global::JalriMex.UI.Properties.Resources.btnLang;
            this.UI0301.Location = new System.Drawing.Point(0, 0);
            this.UI0301.Name = "UI0301";
            this.UI0301.Size = new System.Drawing.Size(150, 40);
            this.UI0301.TabIndex = 1;
            this.UI0301.Text = "中文";
            this.UI0301.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0301.Click += new System.EventHandler(this.BtnLang_Click);
            // 
            // UI0302
            // 
            this.UI0302._BackColor = System.Drawing.Color.FromArgb(154, 170, 185);
            this.UI0302._Border = 1;
            this.UI0302._BorderColor = System.Drawing.Color.Transparent;
            this.UI0302._Radius = 10;
            this.UI0302.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0302.BackColor = System.Drawing.Color.Transparent;
            this.UI0302.Controls.Add(this.UI030202);
            this.UI0302.Controls.Add(this.UI030203);
            this.UI0302.Controls.Add(this.UI030201);
            this.UI0302.Location = new System.Drawing.Point(850, 624);
            this.UI0302.Name = "UI0302";
            this.UI0302.Size = new System.Drawing.Size(150, 81);
            this.UI0302.TabIndex = 1;
            this.UI0302.Visible = false;
            // 
            // UI030202
            // 
            this.UI030202.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI030202.ForeColor = System.Drawing.Color.White;
            this.UI030202.Image = global::JalriMex.UI.Properties.Resources.btnTick;
            this.UI030202.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI030202.Location = new System.Drawing.Point(0, 41);
            this.UI030202.Name = "UI030202";
            this.UI030202.Padding = new System.Windows.Forms.Padding(5, 0, 13, 0);
            this.UI030202.Size = new System.Drawing.Size(150, 40);
            this.UI030202.TabIndex = 1;
            this.UI030202.Tag = "en_us";
            this.UI030202.Text = "English";
            this.UI030202.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI030202.Click += new System.EventHandler(this.BtnZH_CN_Click);
            // 
            // UI030203
            // 
            this.UI030203.BackColor = System.Drawing.Color.White;
            this.UI030203.Location = new System.Drawing.Point(10, 40);
            this.UI030203.Name = "UI030203";
            this.UI030203.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.UI030203.Size = new System.Drawing.Size(130, 1);
            this.UI030203.TabIndex = 1;
            this.UI030203.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI030201
            // 
            this.UI030201.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI030201.ForeColor = System.Drawing.Color.White;
            this.UI030201.Image = global::JalriMex.UI.Properties.Resources.btnTick;
            this.UI030201.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI030201.Location = new System.Drawing.Point(0, 0);
            this.UI030201.Name = "UI030201";
            this.UI030201.Padding = new System.Windows.Forms.Padding(5, 0, 13, 0);
            this.UI030201.Size = new System.Drawing.Size(150, 40);
            this.UI030201.TabIndex = 1;
            this.UI030201.Tag = "zh_cn";
            this.UI030201.Text = "中文";
            this.UI030201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI030201.Click += new System.EventHandler(this.BtnZH_CN_Click);
            // 
            // UI03
            // 
            this.UI03._BackColor = System.Drawing.Color.FromArgb(154, 170, 185);
            this.UI03._Border = 1;
            this.UI03._BorderColor = System.Drawing.Color.Transparent;
            this.UI03._Radius = 10;
            this.UI03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI03.BackColor = System.Drawing.Color.Transparent;
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Location = new System.Drawing.Point(850, 708);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(150, 40);
            this.UI03.TabIndex = 1;
            // 
            // UI05
            // 
            this.UI05.BackColor = System.Drawing.Color.Transparent;
            this.UI05.Font = new System.Drawing.Font("微软雅黑", 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI05.Location = new System.Drawing.Point(10, 0);
            this.UI05.Name = "UI05";
            this.UI05.Size = new System.Drawing.Size(10, 60);
            this.UI05.TabIndex = 1;
            this.UI05.TabStop = false;
            // 
            // R01
            // 
            this.R01._BackColor = System.Drawing.Color.White;
            this.R01._Border = 1;
            this.R01._BorderColor = System.Drawing.Color.Transparent;
            this.R01._Radius = 20;
            this.R01.BackColor = System.Drawing.Color.Transparent;
            this.R01.Controls.Add(this.R0106);
            this.R01.Controls.Add(this.R0108);
            this.R01.Controls.Add(this.R0111);
            this.R01.Controls.Add(this.R0110);
            this.R01.Controls.Add(this.R0109);
            this.R01.Controls.Add(this.R0101);
            this.R01.Controls.Add(this.R0107);
            this.R01.Controls.Add(this.R0105);
            this.R01.Controls.Add(this.R0102);
            this.R01.Controls.Add(this.R0104);
            this.R01.Controls.Add(this.R0103);
            this.R01.Controls.Add(this.R0112);
            this.R01.Controls.Add(this.R0113);
            this.R01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R01.Location = new System.Drawing.Point(272, 124);
            this.R01.Name = "R01";
            this.R01.Size = new System.Drawing.Size(480, 520);
            this.R01.TabIndex = 2;
            this.R01.Visible = false;
            // 
            // R0106
            // 
            this.R0106._BackColor = System.Drawing.Color.Transparent;
            this.R0106._Border = 1;
            this.R0106._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.R0106._Radius = 0;
            this.R0106.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.R0106.Location = new System.Drawing.Point(320, 254);
            this.R0106.Name = "R0106";
            this.R0106.Size = new System.Drawing.Size(100, 36);
            this.R0106.TabIndex = 4;
            this.R0106.Click += new System.EventHandler(this.RCode_Click);
            // 
            // R0108
            // 
            this.R0108._BackColor = System.Drawing.Color.FromArgb(241, 244, 254);
            this.R0108._Border = 1;
            this.R0108._BorderColor = System.Drawing.Color.FromArgb(219, 235, 255);
            this.R0108._Radius = 5;
            this.R0108.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.R0108.BackColor = System.Drawing.Color.Transparent;
            this.R0108.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.R0108.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0108.ForeColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.R0108.Location = new System.Drawing.Point(320, 312);
            this.R0108.Name = "R0108";
            this.R0108.Size = new System.Drawing.Size(100, 36);
            this.R0108.TabIndex = 0;
            this.R0108.Text = "获取验证码";
            this.R0108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.R0108.Click += new System.EventHandler(this.RSmsCode_Click);
            // 
            // R0111
            // 
            this.R0111._BackColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.R0111._Border = 0;
            this.R0111._BorderColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.R0111._Radius = 10;
            this.R0111.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.R0111.BackColor = System.Drawing.Color.Transparent;
            this.R0111.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.R0111.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0111.ForeColor = System.Drawing.Color.White;
            this.R0111.Location = new System.Drawing.Point(90, 423);
            this.R0111.Name = "R0111";
            this.R0111.Size = new System.Drawing.Size(300, 44);
            this.R0111.TabIndex = 0;
            this.R0111.Text = "注册";
            this.R0111.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.R0111.Click += new System.EventHandler(this.RRegister_Click);
            // 
            // R0110
            // 
            this.R0110.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0110.ForeColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.R0110.Location = new System.Drawing.Point(260, 383);
            this.R0110.Name = "R0110";
            this.R0110.Size = new System.Drawing.Size(195, 30);
            this.R0110.TabIndex = 0;
            this.R0110.Text = "《用户服务协议》";
            this.R0110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R0110.Click += new System.EventHandler(this.RAgreement_Click);
            // 
            // R0109
            // 
            this.R0109.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.R0109.Checked = false;
            this.R0109.Code = null;
            this.R0109.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0109.Location = new System.Drawing.Point(148, 383);
            this.R0109.Name = "R0109";
            this.R0109.Size = new System.Drawing.Size(130, 30);
            this.R0109.TabIndex = 5;
            this.R0109.TabStop = false;
            this.R0109.Title = "";
            this.R0109.TitleWidth = 0;
            this.R0109.Value = "我已阅读并同意";
            // 
            // R0101
            // 
            this.R0101.BackColor = System.Drawing.Color.Transparent;
            this.R0101.Dock = System.Windows.Forms.DockStyle.Top;
            this.R0101.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.R0101.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0101.ForeColor = System.Drawing.Color.FromArgb(79, 120, 253);
            this.R0101.Location = new System.Drawing.Point(0, 0);
            this.R0101.Name = "R0101";
            this.R0101.Size = new System.Drawing.Size(480, 70);
            this.R0101.TabIndex = 0;
            this.R0101.Text = "注册";
            this.R0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // R0107
            // 
            this.R0107.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.R0107.BackColor = System.Drawing.Color.White;
            this.R0107.Button = false;
            this.R0107.Empty = false;
            this.R0107.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0107.Keyboard = false;
            this.R0107.Location = new System.Drawing.Point(70, 312);
            this.R0107.Name = "R0107";
            this.R0107.PasswordChar = '\0';
            this.R0107.Prompt = "请输入短信验证码";
            this.R0107.ReadOnly = false;
            this.R0107.Required = false;
            this.R0107.Size = new System.Drawing.Size(240, 36);
            this.R0107.TabIndex = 4;
            this.R0107.Title = "短信验证码";
            this.R0107.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R0107.TitleWidth = 80;
            this.R0107.Value = "";
            // 
            // R0105
            // 
            this.R0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.R0105.BackColor = System.Drawing.Color.White;
            this.R0105.Button = false;
            this.R0105.Empty = false;
            this.R0105.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0105.Keyboard = false;
            this.R0105.Location = new System.Drawing.Point(70, 254);
            this.R0105.Name = "R0105";
            this.R0105.PasswordChar = '\0';
            this.R0105.Prompt = "请输入识别码";
            this.R0105.ReadOnly = false;
            this.R0105.Required = false;
            this.R0105.Size = new System.Drawing.Size(240, 36);
            this.R0105.TabIndex = 3;
            this.R0105.Title = "识别码";
            this.R0105.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R0105.TitleWidth = 80;
            this.R0105.Value = "";
            // 
            // R0102
            // 
            this.R0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.R0102.BackColor = System.Drawing.Color.White;
            this.R0102.Button = false;
            this.R0102.Empty = false;
            this.R0102.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0102.Keyboard = false;
            this.R0102.Location = new System.Drawing.Point(70, 80);
            this.R0102.Name = "R0102";
            this.R0102.PasswordChar = '\0';
            this.R0102.Prompt = "请输入手机号";
            this.R0102.ReadOnly = false;
            this.R0102.Required = false;
            this.R0102.Size = new System.Drawing.Size(350, 36);
            this.R0102.TabIndex = 0;
            this.R0102.Title = "账号";
            this.R0102.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R0102.TitleWidth = 80;
            this.R0102.Value = "";
            // 
            // R0104
            // 
            this.R0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.R0104.BackColor = System.Drawing.Color.White;
            this.R0104.Button = false;
            this.R0104.Empty = false;
            this.R0104.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0104.Keyboard = false;
            this.R0104.Location = new System.Drawing.Point(70, 196);
            this.R0104.Name = "R0104";
            this.R0104.PasswordChar = '●';
            this.R0104.Prompt = "请确认密码";
            this.R0104.ReadOnly = false;
            this.R0104.Required = false;
            this.R0104.Size = new System.Drawing.Size(350, 36);
            this.R0104.TabIndex = 2;
            this.R0104.Title = "确认密码";
            this.R0104.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R0104.TitleWidth = 80;
            this.R0104.Value = "";
            // 
            // R0103
            // 
            this.R0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.R0103.BackColor = System.Drawing.Color.White;
            this.R0103.Button = false;
            this.R0103.Empty = false;
            this.R0103.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0103.Keyboard = false;
            this.R0103.Location = new System.Drawing.Point(70, 138);
            this.R0103.Name = "R0103";
            this.R0103.PasswordChar = '●';
            this.R0103.Prompt = "请输入密码";
            this.R0103.ReadOnly = false;
            this.R0103.Required = false;
            this.R0103.Size = new System.Drawing.Size(350, 36);
            this.R0103.TabIndex = 1;
            this.R0103.Title = "密码";
            this.R0103.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R0103.TitleWidth = 80;
            this.R0103.Value = "";
            // 
            // R0112
            // 
            this.R0112.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0112.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.R0112.Location = new System.Drawing.Point(294, 475);
            this.R0112.Name = "R0112";
            this.R0112.Size = new System.Drawing.Size(81, 22);
            this.R0112.TabIndex = 0;
            this.R0112.Text = "已有账号，";
            this.R0112.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // R0113
            // 
            this.R0113.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R0113.ForeColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.R0113.Location = new System.Drawing.Point(378, 475);
            this.R0113.Name = "R0113";
            this.R0113.Size = new System.Drawing.Size(81, 22);
            this.R0113.TabIndex = 0;
            this.R0113.Text = "去登录";
            this.R0113.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.R0113.Click += new System.EventHandler(this.GoLogin_Click);
            // 
            // P01
            // 
            this.P01._BackColor = System.Drawing.Color.White;
            this.P01._Border = 1;
            this.P01._BorderColor = System.Drawing.Color.Transparent;
            this.P01._Radius = 20;
            this.P01.BackColor = System.Drawing.Color.Transparent;
            this.P01.Controls.Add(this.P0102);
            this.P01.Controls.Add(this.P0104);
            this.P01.Controls.Add(this.P0103);
            this.P01.Controls.Add(this.P0106);
            this.P01.Controls.Add(this.P0108);
            this.P01.Controls.Add(this.P0109);
            this.P01.Controls.Add(this.P0101);
            this.P01.Controls.Add(this.P0107);
            this.P01.Controls.Add(this.P0105);
            this.P01.Controls.Add(this.P0110);
            this.P01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P01.Location = new System.Drawing.Point(272, 124);
            this.P01.Name = "P01";
            this.P01.Size = new System.Drawing.Size(480, 520);
            this.P01.TabIndex = 3;
            this.P01.Visible = false;
            // 
            // P0102
            // 
            this.P0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.P0102.BackColor = System.Drawing.Color.White;
            this.P0102.Button = false;
            this.P0102.Empty = false;
            this.P0102.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P0102.Keyboard = false;
            this.P0102.Location = new System.Drawing.Point(70, 80);
            this.P0102.Name = "P0102";
            this.P0102.PasswordChar = '\0';
            this.P0102.Prompt = "请输入手机号";
            this.P0102.ReadOnly = false;
            this.P0102.Required = false;
            this.P0102.Size = new System.Drawing.Size(350, 36);
            this.P0102.TabIndex = 0;
            this.P0102.Title = "账号";
            this.P0102.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.P0102.TitleWidth = 80;
            this.P0102.Value = "";
            // 
            // P0104
            // 
            this.P0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.P0104.BackColor = System.Drawing.Color.White;
            this.P0104.Button = false;
            this.P0104.Empty = false;
            this.P0104.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P0104.Keyboard = false;
            this.P0104.Location = new System.Drawing.Point(70, 196);
            this.P0104.Name = "P0104";
            this.P0104.PasswordChar = '●';
            this.P0104.Prompt = "请确认密码";
            this.P0104.ReadOnly = false;
            this.P0104.Required = false;
            this.P0104.Size = new System.Drawing.Size(350, 36);
            this.P0104.TabIndex = 2;
            this.P0104.Title = "确认密码";
            this.P0104.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.P0104.TitleWidth = 80;
            this.P0104.Value = "";
            // 
            // P0103
            // 
            this.P0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.P0103.BackColor = System.Drawing.Color.White;
            this.P0103.Button = false;
            this.P0103.Empty = false;
            this.P0103.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P0103.Keyboard = false;
            this.P0103.Location = new System.Drawing.Point(70, 138);
            this.P0103.Name = "P0103";
            this.P0103.PasswordChar = '●';
            this.P0103.Prompt = "请输入密码";
            this.P0103.ReadOnly = false;
            this.P0103.Required = false;
            this.P0103.Size = new System.Drawing.Size(350, 36);
            this.P0103.TabIndex = 1;
            this.P0103.Title = "密码";
            this.P0103.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.P0103.TitleWidth = 80;
            this.P0103.Value = "";
            // 
            // P0106
            // 
            this.P0106._BackColor = System.Drawing.Color.Transparent;
            this.P0106._Border = 1;
            this.P0106._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.P0106._Radius = 0;
            this.P0106.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P0106.Location = new System.Drawing.Point(320, 254);
            this.P0106.Name = "P0106";
            this.P0106.Size = new System.Drawing.Size(100, 36);
            this.P0106.TabIndex = 1;
            this.P0106.Click += new System.EventHandler(this.PCode_Click);
            // 
            // P0108
            // 
            this.P0108._BackColor = System.Drawing.Color.FromArgb(241, 244, 254);
            this.P0108._Border = 1;
            this.P0108._BorderColor = System.Drawing.Color.FromArgb(219, 235, 255);
            this.P0108._Radius = 5;
            this.P0108.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.P0108.BackColor = System.Drawing.Color.Transparent;
            this.P0108.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.P0108.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P0108.ForeColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.P0108.Location = new System.Drawing.Point(320, 312);
            this.P0108.Name = "P0108";
            this.P0108.Size = new System.Drawing.Size(100, 36);
            this.P0108.TabIndex = 1;
            this.P0108.Text = "获取验证码";
            this.P0108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P0108.Click += new System.EventHandler(this.PSmsCode_Click);
            // 
            // P0109
            // 
            this.P0109._BackColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.P0109._Border = 0;
            this.P0109._BorderColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.P0109._Radius = 10;
            this.P0109.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.P0109.BackColor = System.Drawing.Color.Transparent;
            this.P0109.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.P0109.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P0109.ForeColor = System.Drawing.Color.White;
            this.P0109.Location = new System.Drawing.Point(90, 423);
            this.P0109.Name = "P0109";
            this.P0109.Size = new System.Drawing.Size(300, 44);
            this.P0109.TabIndex = 1;
            this.P0109.Text = "确定";
            this.P0109.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P0109.Click += new System.EventHandler(this.PConfirm_Click);
            // 
            // P0101
            // 
            this.P0101.BackColor = System.Drawing.Color.Transparent;
            this.P0101.Dock = System.Windows.Forms.DockStyle.Top;
            this.P0101.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.P0101.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P0101.ForeColor = System.Drawing.Color.FromArgb(79, 120, 253);
            this.P0101.Location = new System.Drawing.Point(0, 0);
            this.P0101.Name = "P0101";
            this.P0101.Size = new System.Drawing.Size(480, 70);
            this.P0101.TabIndex = 1;
            this.P0101.Text = "找回密码";
            this.P0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P0107
            // 
            this.P0107.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.P0107.BackColor = System.Drawing.Color.White;
            this.P0107.Button = false;
            this.P0107.Empty = false;
            this.P0107.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P0107.Keyboard = false;
            this.P0107.Location = new System.Drawing.Point(70, 312);
            this.P0107.Name = "P0107";
            this.P0107.PasswordChar = '\0';
            this.P0107.Prompt = "请输入短信验证码";
            this.P0107.ReadOnly = false;
            this.P0107.Required = false;
            this.P0107.Size = new System.Drawing.Size(240, 36);
            this.P0107.TabIndex = 4;
            this.P0107.Title = "短信验证码";
            this.P0107.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.P0107.TitleWidth = 80;
            this.P0107.Value = "";
            // 
            // P0105
            // 
            this.P0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.P0105.BackColor = System.Drawing.Color.White;
            this.P0105.Button = false;
            this.P0105.Empty = false;
            this.P0105.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P0105.Keyboard = false;
            this.P0105.Location = new System.Drawing.Point(70, 254);
            this.P0105.Name = "P0105";
            this.P0105.PasswordChar = '\0';
            this.P0105.Prompt = "请输入识别码";
            this.P0105.ReadOnly = false;
            this.P0105.Required = false;
            this.P0105.Size = new System.Drawing.Size(240, 36);
            this.P0105.TabIndex = 3;
            this.P0105.Title = "识别码";
            this.P0105.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.P0105.TitleWidth = 80;
            this.P0105.Value = "";
            // 
            // P0110
            // 
            this.P0110.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P0110.ForeColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.P0110.Location = new System.Drawing.Point(200, 480);
            this.P0110.Name = "P0110";
            this.P0110.Size = new System.Drawing.Size(80, 20);
            this.P0110.TabIndex = 1;
            this.P0110.Text = "返回登录";
            this.P0110.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P0110.Click += new System.EventHandler(this.GoLogin_Click);
            // 
            // FrmLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JalriMex.UI.Properties.Resources.bgLogin2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.UI05);
            this.Controls.Add(this.UI0302);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.P01);
            this.Controls.Add(this.R01);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            this.Click += new System.EventHandler(this.LoginPanel_Click);
            this.Resize += new System.EventHandler(this.FrmLogin_Resize);
            this.UI01.ResumeLayout(false);
            this.UI0302.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.R01.ResumeLayout(false);
            this.P01.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label UI01;
        private System.Windows.Forms.TextBoxEx UI0102;
        private System.Windows.Forms.TextBoxEx UI0103;
        private System.Windows.Forms.RadioBoxEx UI0105;
        private System.Windows.Forms.RadioBoxEx UI0104;
        private System.Windows.Forms.Label UI0106;
        private System.Windows.Forms.Label UI04;
        private System.Windows.Forms.TitleEx UI02;
        private System.Windows.Forms.Label UI0101;
        private System.Windows.Forms.Label UI0301;
        private System.Windows.Forms.PanelEx UI03;
        private System.Windows.Forms.PanelEx UI0302;
        private System.Windows.Forms.Label UI030202;
        private System.Windows.Forms.Label UI030203;
        private System.Windows.Forms.Label UI030201;
        private System.Windows.Forms.Label UI0108;
        private System.Windows.Forms.Label UI0109;
        private System.Windows.Forms.Label UI0107;
        private LogoEx UI05;
        private System.Windows.Forms.PanelEx R01;
        private System.Windows.Forms.PanelEx R0106;
        private System.Windows.Forms.LabelEx R0108;
        private System.Windows.Forms.LabelEx R0111;
        private System.Windows.Forms.Label R0110;
        private System.Windows.Forms.RadioBoxEx R0109;
        private System.Windows.Forms.Label R0101;
        private System.Windows.Forms.TextBoxEx R0107;
        private System.Windows.Forms.TextBoxEx R0105;
        private System.Windows.Forms.TextBoxEx R0102;
        private System.Windows.Forms.TextBoxEx R0104;
        private System.Windows.Forms.TextBoxEx R0103;
        private System.Windows.Forms.Label R0112;
        private System.Windows.Forms.Label R0113;
        private System.Windows.Forms.PanelEx P01;
        private System.Windows.Forms.TextBoxEx P0102;
        private System.Windows.Forms.TextBoxEx P0104;
        private System.Windows.Forms.TextBoxEx P0103;
        private System.Windows.Forms.PanelEx P0106;
        private System.Windows.Forms.LabelEx P0108;
        private System.Windows.Forms.LabelEx P0109;
        private System.Windows.Forms.Label P0101;
        private System.Windows.Forms.TextBoxEx P0107;
        private System.Windows.Forms.TextBoxEx P0105;
        private System.Windows.Forms.Label P0110;
    }
}
