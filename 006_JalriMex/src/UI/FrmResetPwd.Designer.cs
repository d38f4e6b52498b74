using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    partial class FrmResetPwd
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
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI02 = new System.Windows.Forms.Label();
            this.UI03 = new System.Windows.Forms.PanelEx();
            this.txtAccount = new System.Windows.Forms.TextBoxEx();
            this.btnCode = new System.Windows.Forms.PanelEx();
            this.btnSmsCode = new System.Windows.Forms.LabelEx();
            this.btnRegister = new System.Windows.Forms.LabelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtSmsCode = new System.Windows.Forms.TextBoxEx();
            this.txtCode = new System.Windows.Forms.TextBoxEx();
            this.txtPassword2 = new System.Windows.Forms.TextBoxEx();
            this.txtPassword = new System.Windows.Forms.TextBoxEx();
            this.btnLogin = new System.Windows.Forms.Label();
            this.lblLogo = new JalriMex.UI.LogoEx();
            this.UI02.SuspendLayout();
            this.UI03.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.Transparent;
            this.UI01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.White;
            this.UI01.Image = new System.Drawing.Bitmap(1, 1);
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(1024, 60);
            this.UI01.TabIndex = 1;
            this.UI01.TabStop = false;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.Transparent;
            this.UI02.Controls.Add(this.UI03);
            this.UI02.Location = new System.Drawing.Point(0, 0);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1024, 768);
            this.UI02.TabIndex = 1;
            // 
            // UI03
            // 
            this.UI03._BackColor = System.Drawing.Color.White;
            this.UI03._Border = 1;
            this.UI03._BorderColor = System.Drawing.Color.Transparent;
            this.UI03._Radius = 20;
            this.UI03.BackColor = System.Drawing.Color.Transparent;
            this.UI03.Controls.Add(this.txtAccount);
            this.UI03.Controls.Add(this.txtPassword2);
            this.UI03.Controls.Add(this.txtPassword);
            this.UI03.Controls.Add(this.btnCode);
            this.UI03.Controls.Add(this.btnSmsCode);
            this.UI03.Controls.Add(this.btnRegister);
            this.UI03.Controls.Add(this.lblTitle);
            this.UI03.Controls.Add(this.txtSmsCode);
            this.UI03.Controls.Add(this.txtCode);
            this.UI03.Controls.Add(this.btnLogin);
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.Location = new System.Drawing.Point(272, 124);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(480, 520);
            this.UI03.TabIndex = 1;
            // 
            // btnCode
            //
            this.btnCode._BackColor = System.Drawing.Color.Transparent;
            this.btnCode._Border = 1;
            this.btnCode._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnCode._Radius = 0;
            this.btnCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCode.Location = new System.Drawing.Point(320, 254);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(100, 36);
            this.btnCode.TabIndex = 1;
            this.btnCode.TabStop = false;
            this.btnCode.Click += new System.EventHandler(this.BtnCode_Click);
            // 
            // btnSmsCode
            // 
            this.btnSmsCode._BackColor = System.Drawing.Color.FromArgb(241, 244, 254);
            this.btnSmsCode._Border = 1;
            this.btnSmsCode._BorderColor = System.Drawing.Color.FromArgb(219, 235, 255);
            this.btnSmsCode._Radius = 5;
            this.btnSmsCode.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnSmsCode.BackColor = System.Drawing.Color.Transparent;
            this.btnSmsCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSmsCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSmsCode.ForeColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnSmsCode.Location = new System.Drawing.Point(320, 312);
            this.btnSmsCode.Name = "btnSmsCode";
            this.btnSmsCode.Size = new System.Drawing.Size(100, 36);
            this.btnSmsCode.TabIndex = 1;
            this.btnSmsCode.Text = "获取验证码";
            this.btnSmsCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSmsCode.Click += new System.EventHandler(this.BtnSmsCode_Click);
            // 
            // btnRegister
            // 
            this.btnRegister._BackColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.btnRegister._Border = 0;
            this.btnRegister._BorderColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.btnRegister._Radius = 10;
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegister.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.Location = new System.Drawing.Point(90, 423);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(300, 44);
            this.btnRegister.TabIndex = 1;
            this.btnRegister.Text = "确定";
            this.btnRegister.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRegister.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(79, 120, 253);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(480, 70);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "找回密码";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSmsCode
            // 
            this.txtSmsCode.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.txtSmsCode.BackColor = System.Drawing.Color.White;
            this.txtSmsCode.Button = false;
            this.txtSmsCode.Empty = false;
            this.txtSmsCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSmsCode.Keyboard = false;
            this.txtSmsCode.Location = new System.Drawing.Point(70, 312);
            this.txtSmsCode.Name = "txtSmsCode";
            this.txtSmsCode.PasswordChar = '\0';
            this.txtSmsCode.Prompt = "请输入短信验证码";
            this.txtSmsCode.ReadOnly = false;
            this.txtSmsCode.Required = false;
            this.txtSmsCode.Size = new System.Drawing.Size(240, 36);
            this.txtSmsCode.TabIndex = 4;
            this.txtSmsCode.Title = "短信验证码";
            this.txtSmsCode.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSmsCode.TitleWidth = 80;
            this.txtSmsCode.Value = "";
            // 
            // txtCode
            // 
            this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.Button = false;
            this.txtCode.Empty = false;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.Keyboard = false;
            this.txtCode.Location = new System.Drawing.Point(70, 254);
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.Prompt = "请输入识别码";
            this.txtCode.ReadOnly = false;
            this.txtCode.Required = false;
            this.txtCode.Size = new System.Drawing.Size(240, 36);
            this.txtCode.TabIndex = 3;
            this.txtCode.Title = "识别码";
            this.txtCode.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCode.TitleWidth = 80;
            this.txtCode.Value = "";
            // 
            // txtAccount
            // 
            this.txtAccount.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.txtAccount.BackColor = System.Drawing.Color.White;
            this.txtAccount.Button = false;
            this.txtAccount.Empty = false;
            this.txtAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAccount.Keyboard = false;
            this.txtAccount.Location = new System.Drawing.Point(70, 80);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.PasswordChar = '\0';
            this.txtAccount.Prompt = "请输入手机号";
            this.txtAccount.ReadOnly = false;
            this.txtAccount.Required = false;
            this.txtAccount.Size = new System.Drawing.Size(350, 36);
            this.txtAccount.TabIndex = 0;
            this.txtAccount.Title = "账号";
            this.txtAccount.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAccount.TitleWidth = 80;
            this.txtAccount.Value = "";
            // 
            // txtPassword2
            // 
            this.txtPassword2.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.txtPassword2.BackColor = System.Drawing.Color.White;
            this.txtPassword2.Button = false;
            this.txtPassword2.Empty = false;
            this.txtPassword2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPassword2.Keyboard = false;
            this.txtPassword2.Location = new System.Drawing.Point(70, 196);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.PasswordChar = '●';
            this.txtPassword2.Prompt = "请确认密码";
            this.txtPassword2.ReadOnly = false;
            this.txtPassword2.Required = false;
            this.txtPassword2.Size = new System.Drawing.Size(350, 36);
            this.txtPassword2.TabIndex = 2;
            this.txtPassword2.Title = "确认密码";
            this.txtPassword2.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPassword2.TitleWidth = 80;
            this.txtPassword2.Value = "";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.Button = false;
            this.txtPassword.Empty = false;
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPassword.Keyboard = false;
            this.txtPassword.Location = new System.Drawing.Point(70, 138);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Prompt = "请输入密码";
            this.txtPassword.ReadOnly = false;
            this.txtPassword.Required = false;
            this.txtPassword.Size = new System.Drawing.Size(350, 36);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.Title = "密码";
            this.txtPassword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPassword.TitleWidth = 80;
            this.txtPassword.Value = "";
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLogin.ForeColor = System.Drawing.Color.FromArgb(86, 125, 253);
            this.btnLogin.Location = new System.Drawing.Point(200, 480);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(80, 20);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "返回登录";
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // lblLogo
            // 
            this.lblLogo.BackColor = System.Drawing.Color.Transparent;
            this.lblLogo.Font = new System.Drawing.Font("微软雅黑", 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLogo.Location = new System.Drawing.Point(10, 0);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(10, 60);
            this.lblLogo.TabIndex = 1;
            this.lblLogo.TabStop = false;
            // 
            // FrmResetPwd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JalriMex.UI.Properties.Resources.bgLoginPop2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI02);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "FrmResetPwd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册";
            this.Load += new System.EventHandler(this.FrmResetPwd_Load);
            this.Resize += new System.EventHandler(this.FrmLogin_Resize);
            this.UI02.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FrmLoading bar = null;

        private System.Windows.Forms.TitleEx UI01;
        private System.Windows.Forms.Label UI02;
        private System.Windows.Forms.PanelEx UI03;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBoxEx txtAccount;
        private System.Windows.Forms.TextBoxEx txtPassword;
        private System.Windows.Forms.TextBoxEx txtPassword2;
        private System.Windows.Forms.TextBoxEx txtCode;
        private System.Windows.Forms.PanelEx btnCode;
        private System.Windows.Forms.LabelEx btnSmsCode;
        private System.Windows.Forms.TextBoxEx txtSmsCode;
        private System.Windows.Forms.LabelEx btnRegister;
        private System.Windows.Forms.Label btnLogin;
        private LogoEx lblLogo;
    }
}
