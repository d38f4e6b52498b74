namespace JalriMex.CcTool.UI
{
    partial class FrmAsync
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
            this.UI01 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtBrand = new System.Windows.Forms.ComboBoxEx();
            this.txtDomain = new System.Windows.Forms.TextBoxEx();
            this.txtUserCode = new System.Windows.Forms.TextBoxEx();
            this.txtStoresCode = new System.Windows.Forms.TextBoxEx();
            this.txtCertificate = new System.Windows.Forms.TextBoxEx();
            this.btnSelect = new System.Windows.Forms.LabelEx();
            this.txtPassword = new System.Windows.Forms.TextBoxEx();
            this.txtAutoSendLabel = new System.Windows.Forms.RadioBoxEx();
            this.txtAutoSleep = new System.Windows.Forms.NumericUpDownEx();
            this.txtMQTT = new System.Windows.Forms.RadioBoxEx();
            this.btnAsync = new System.Windows.Forms.LabelEx();
            this.lblTitle = new System.Windows.Forms.TitleEx();
            this.UI03 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.LabelEx();
            this.UI00 = new System.Windows.Forms.Panel();
            this.tab = new System.Windows.Forms.TabControlEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.lblService = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.LabelEx();
            this.btnClose = new System.Windows.Forms.LabelEx();
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.Label();
            this.btnMore = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.LabelEx();
            this.btnUninstall = new System.Windows.Forms.LabelEx();
            this.btnLog = new System.Windows.Forms.LabelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.UI01.SuspendLayout();
            this.UI03.SuspendLayout();
            this.UI00.SuspendLayout();
            this.UI02.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.Controls.Add(this.txtBrand);
            this.UI01.Controls.Add(this.txtDomain);
            this.UI01.Controls.Add(this.txtUserCode);
            this.UI01.Controls.Add(this.txtStoresCode);
            this.UI01.Controls.Add(this.txtCertificate);
            this.UI01.Controls.Add(this.btnSelect);
            this.UI01.Controls.Add(this.txtPassword);
            this.UI01.Controls.Add(this.txtAutoSendLabel);
            this.UI01.Controls.Add(this.txtAutoSleep);
            this.UI01.Controls.Add(this.txtMQTT);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI01.Location = new System.Drawing.Point(0, 90);
            this.UI01.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UI01.Name = "UI01";
            this.UI01.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.UI01.Size = new System.Drawing.Size(660, 338);
            this.UI01.TabIndex = 0;
            // 
            // txtBrand
            // 
            this.txtBrand.BackColor = System.Drawing.Color.White;
            this.txtBrand.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBrand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtBrand.Items = null;
            this.txtBrand.Line = false;
            this.txtBrand.Location = new System.Drawing.Point(10, 10);
            this.txtBrand.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.Size = new System.Drawing.Size(600, 32);
            this.txtBrand.TabIndex = 0;
            this.txtBrand.Title = "价签品牌名称：";
            this.txtBrand.TitleWidth = 150;
            this.txtBrand.Value = "";
            this.txtBrand.TextValueChanged += new System.EventHandler(this.TxtBrand_TextValueChanged);
            // 
            // txtDomain
            // 
            this.txtDomain.BackColor = System.Drawing.Color.White;
            this.txtDomain.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtDomain.Button = false;
            this.txtDomain.Empty = false;
            this.txtDomain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDomain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDomain.Keyboard = false;
            this.txtDomain.Location = new System.Drawing.Point(10, 52);
            this.txtDomain.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.PasswordChar = '\0';
            this.txtDomain.Prompt = "请输入价签服务器地址";
            this.txtDomain.ReadOnly = false;
            this.txtDomain.Required = false;
            this.txtDomain.Size = new System.Drawing.Size(600, 32);
            this.txtDomain.TabIndex = 1;
            this.txtDomain.Title = "价签服务器地址：";
            this.txtDomain.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDomain.TitleWidth = 150;
            this.txtDomain.Value = "";
            // 
            // txtUserCode
            // 
            this.txtUserCode.BackColor = System.Drawing.Color.White;
            this.txtUserCode.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtUserCode.Button = false;
            this.txtUserCode.Empty = false;
            this.txtUserCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtUserCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtUserCode.Keyboard = false;
            this.txtUserCode.Location = new System.Drawing.Point(10, 94);
            this.txtUserCode.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.PasswordChar = '\0';
            this.txtUserCode.Prompt = "请输入客户编码";
            this.txtUserCode.ReadOnly = false;
            this.txtUserCode.Required = false;
            this.txtUserCode.Size = new System.Drawing.Size(600, 32);
            this.txtUserCode.TabIndex = 2;
            this.txtUserCode.Title = "客户编码：";
            this.txtUserCode.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUserCode.TitleWidth = 150;
            this.txtUserCode.Value = "";
            // 
            // txtStoresCode
            // 
            this.txtStoresCode.BackColor = System.Drawing.Color.White;
            this.txtStoresCode.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtStoresCode.Button = false;
            this.txtStoresCode.Empty = false;
            this.txtStoresCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtStoresCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtStoresCode.Keyboard = false;
            this.txtStoresCode.Location = new System.Drawing.Point(10, 136);
            this.txtStoresCode.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtStoresCode.Name = "txtStoresCode";
            this.txtStoresCode.PasswordChar = '\0';
            this.txtStoresCode.Prompt = "请输入门店编码";
            this.txtStoresCode.ReadOnly = false;
            this.txtStoresCode.Required = false;
            this.txtStoresCode.Size = new System.Drawing.Size(600, 32);
            this.txtStoresCode.TabIndex = 3;
            this.txtStoresCode.Title = "门店编码：";
            this.txtStoresCode.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStoresCode.TitleWidth = 150;
            this.txtStoresCode.Value = "";
            // 
            // txtCertificate
            // 
            this.txtCertificate.BackColor = System.Drawing.Color.White;
            this.txtCertificate.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtCertificate.Button = false;
            this.txtCertificate.Empty = false;
            this.txtCertificate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCertificate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtCertificate.Keyboard = false;
            this.txtCertificate.Location = new System.Drawing.Point(10, 178);
            this.txtCertificate.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtCertificate.Name = "txtCertificate";
            this.txtCertificate.PasswordChar = '\0';
            this.txtCertificate.Prompt = "请选择服务商提供的证书文件";
            this.txtCertificate.ReadOnly = false;
            this.txtCertificate.Required = false;
            this.txtCertificate.Size = new System.Drawing.Size(500, 32);
            this.txtCertificate.TabIndex = 4;
            this.txtCertificate.Title = "证书文件：";
            this.txtCertificate.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCertificate.TitleWidth = 150;
            this.txtCertificate.Value = "";
            // 
            // btnSelect
            // 
            this.btnSelect._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSelect._Border = 0;
            this.btnSelect._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSelect._Radius = 10;
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelect.ForeColor = System.Drawing.Color.White;
            this.btnSelect.Location = new System.Drawing.Point(520, 178);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 32);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "选择文件";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtPassword.Button = false;
            this.txtPassword.Empty = false;
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtPassword.Keyboard = false;
            this.txtPassword.Location = new System.Drawing.Point(10, 220);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Prompt = "请输入证书秘钥";
            this.txtPassword.ReadOnly = false;
            this.txtPassword.Required = false;
            this.txtPassword.Size = new System.Drawing.Size(600, 32);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.Title = "证书秘钥：";
            this.txtPassword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPassword.TitleWidth = 150;
            this.txtPassword.Value = "";
            // 
            // txtAutoSendLabel
            // 
            this.txtAutoSendLabel.Checked = false;
            this.txtAutoSendLabel.Code = null;
            this.txtAutoSendLabel.Location = new System.Drawing.Point(10, 262);
            this.txtAutoSendLabel.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtAutoSendLabel.Name = "txtAutoSendLabel";
            this.txtAutoSendLabel.Size = new System.Drawing.Size(255, 32);
            this.txtAutoSendLabel.TabIndex = 6;
            this.txtAutoSendLabel.TabStop = false;
            this.txtAutoSendLabel.Title = "自动同步设置：";
            this.txtAutoSendLabel.TitleWidth = 150;
            this.txtAutoSendLabel.Value = "自动同步";
            // 
            // txtAutoSleep
            // 
            this.txtAutoSleep.BackColor = System.Drawing.Color.Transparent;
            this.txtAutoSleep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.txtAutoSleep.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtAutoSleep.Location = new System.Drawing.Point(275, 262);
            this.txtAutoSleep.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtAutoSleep.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtAutoSleep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtAutoSleep.Name = "txtAutoSleep";
            this.txtAutoSleep.Size = new System.Drawing.Size(202, 32);
            this.txtAutoSleep.TabIndex = 7;
            this.txtAutoSleep.TabStop = false;
            this.txtAutoSleep.Title = "间隔(分钟)：";
            this.txtAutoSleep.TitleWidth = 80;
            this.txtAutoSleep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtMQTT
            // 
            this.txtMQTT.Checked = false;
            this.txtMQTT.Code = null;
            this.txtMQTT.Location = new System.Drawing.Point(10, 304);
            this.txtMQTT.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtMQTT.Name = "txtMQTT";
            this.txtMQTT.Size = new System.Drawing.Size(600, 32);
            this.txtMQTT.TabIndex = 8;
            this.txtMQTT.TabStop = false;
            this.txtMQTT.Title = "启用MQTT同步变价：";
            this.txtMQTT.TitleWidth = 150;
            this.txtMQTT.Value = "（价签小程序改价后同步到本地）";
            // 
            // btnAsync
            // 
            this.btnAsync._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnAsync._Border = 0;
            this.btnAsync._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnAsync._Radius = 10;
            this.btnAsync.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAsync.ForeColor = System.Drawing.Color.White;
            this.btnAsync.Location = new System.Drawing.Point(560, 0);
            this.btnAsync.Margin = new System.Windows.Forms.Padding(285, 31, 0, 0);
            this.btnAsync.Name = "btnAsync";
            this.btnAsync.Size = new System.Drawing.Size(90, 32);
            this.btnAsync.TabIndex = 0;
            this.btnAsync.Text = "同步";
            this.btnAsync.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAsync.Click += new System.EventHandler(this.BtnAsync_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Image = null;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(660, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI03
            // 
            this.UI03.Controls.Add(this.btnExit);
            this.UI03.Controls.Add(this.btnAsync);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Location = new System.Drawing.Point(0, 428);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(660, 42);
            this.UI03.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit._BackColor = System.Drawing.Color.White;
            this.btnExit._Border = 1;
            this.btnExit._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnExit._Radius = 10;
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnExit.Location = new System.Drawing.Point(460, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(285, 31, 0, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 32);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "保存";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // UI00
            // 
            this.UI00.Controls.Add(this.tab);
            this.UI00.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI00.Location = new System.Drawing.Point(0, 40);
            this.UI00.Name = "UI00";
            this.UI00.Size = new System.Drawing.Size(660, 50);
            this.UI00.TabIndex = 0;
            // 
            // tab
            // 
            this.tab.BackColor = System.Drawing.Color.Transparent;
            this.tab.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tab.ForeColor = System.Drawing.Color.White;
            this.tab.Location = new System.Drawing.Point(200, 9);
            this.tab.Margin = new System.Windows.Forms.Padding(10, 11, 0, 0);
            this.tab.Name = "tab";
            this.tab.Radius = 10;
            this.tab.Size = new System.Drawing.Size(260, 32);
            this.tab.Tab1 = "同步设置";
            this.tab.Tab2 = "";
            this.tab.Tab3 = "";
            this.tab.Tab4 = "本地电子价签服务";
            this.tab.TabIndex = 1;
            this.tab.Value = 1;
            this.tab.ValueChanged += new System.EventHandler(this.Tab_ValueChanged);
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.lblService);
            this.UI02.Controls.Add(this.btnOpen);
            this.UI02.Controls.Add(this.btnClose);
            this.UI02.Controls.Add(this.lblState);
            this.UI02.Controls.Add(this.txtState);
            this.UI02.Controls.Add(this.btnMore);
            this.UI02.Controls.Add(this.lblVersion);
            this.UI02.Controls.Add(this.txtVersion);
            this.UI02.Controls.Add(this.btnUpdate);
            this.UI02.Controls.Add(this.btnUninstall);
            this.UI02.Controls.Add(this.btnLog);
            this.UI02.Controls.Add(this.label1);
            this.UI02.Location = new System.Drawing.Point(0, 90);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.UI02.Size = new System.Drawing.Size(660, 380);
            this.UI02.TabIndex = 2;
            this.UI02.Visible = false;
            // 
            // lblService
            // 
            this.lblService.Location = new System.Drawing.Point(10, 20);
            this.lblService.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(110, 32);
            this.lblService.TabIndex = 1;
            this.lblService.Text = "是否开启服务：";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpen
            // 
            this.btnOpen._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.btnOpen._Border = 0;
            this.btnOpen._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.btnOpen._Radius = 5;
            this.btnOpen.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.btnOpen.Location = new System.Drawing.Point(130, 20);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 32);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "开启";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnClose._Border = 0;
            this.btnClose._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnClose._Radius = 5;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(215, 20);
            this.btnClose.Margin = new System.Windows.Forms.Padding(10, 0, 350, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 32);
            this.btnClose.TabIndex = 0;
            this.btnClose.Tag = "Visible";
            this.btnClose.Text = "关闭";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(10, 62);
            this.lblState.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(68, 32);
            this.lblState.TabIndex = 1;
            this.lblState.Text = "服务状态：";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(88, 62);
            this.txtState.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(562, 32);
            this.txtState.TabIndex = 1;
            this.txtState.Text = "已开启";
            this.txtState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMore
            // 
            this.btnMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnMore.Image = global::JalriMex.CcTool.UI.Properties.Resources.more1;
            this.btnMore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMore.Location = new System.Drawing.Point(10, 104);
            this.btnMore.Margin = new System.Windows.Forms.Padding(10, 0, 330, 10);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(68, 32);
            this.btnMore.TabIndex = 1;
            this.btnMore.Text = "更多设置";
            this.btnMore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(10, 146);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(68, 32);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "服务版本：";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVersion.Visible = false;
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(88, 146);
            this.txtVersion.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(80, 32);
            this.txtVersion.TabIndex = 3;
            this.txtVersion.Text = "V1.7.30";
            this.txtVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtVersion.Visible = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnUpdate._Border = 0;
            this.btnUpdate._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnUpdate._Radius = 5;
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Location = new System.Drawing.Point(178, 148);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(10, 2, 0, 10);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 28);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "升级";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnUninstall
            // 
            this.btnUninstall._BackColor = System.Drawing.Color.Transparent;
            this.btnUninstall._Border = 1;
            this.btnUninstall._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnUninstall._Radius = 5;
            this.btnUninstall.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUninstall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnUninstall.Location = new System.Drawing.Point(248, 148);
            this.btnUninstall.Margin = new System.Windows.Forms.Padding(10, 2, 300, 10);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Size = new System.Drawing.Size(60, 28);
            this.btnUninstall.TabIndex = 0;
            this.btnUninstall.Text = "卸载";
            this.btnUninstall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUninstall.Visible = false;
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // btnLog
            // 
            this.btnLog._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnLog._Border = 0;
            this.btnLog._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnLog._Radius = 5;
            this.btnLog.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLog.ForeColor = System.Drawing.Color.White;
            this.btnLog.Location = new System.Drawing.Point(10, 188);
            this.btnLog.Margin = new System.Windows.Forms.Padding(10, 0, 350, 10);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(90, 32);
            this.btnLog.TabIndex = 0;
            this.btnLog.Text = "查看日志";
            this.btnLog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLog.Visible = false;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Image = global::JalriMex.CcTool.UI.Properties.Resources.warn;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(0, 348);
            this.label1.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(660, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "如启用本地服务，请确保本机IP地址与电子价签处在同一个网段，且可互相连接，否则将无法同步数据到价签        ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmAsync
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(660, 470);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI00);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAsync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "同步电子价签";
            this.Load += new System.EventHandler(this.FrmEslParameter_Load);
            this.UI01.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.UI00.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel UI01;
        private System.Windows.Forms.LabelEx btnAsync;
        private System.Windows.Forms.ComboBoxEx txtBrand;
        private System.Windows.Forms.TextBoxEx txtDomain;
        private System.Windows.Forms.TextBoxEx txtUserCode;
        private System.Windows.Forms.TextBoxEx txtStoresCode;
        private System.Windows.Forms.TextBoxEx txtCertificate;
        private System.Windows.Forms.TextBoxEx txtPassword;
        private System.Windows.Forms.LabelEx btnSelect;
        private System.Windows.Forms.TitleEx lblTitle;
        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.LabelEx btnExit;
        private System.Windows.Forms.NumericUpDownEx txtAutoSleep;
        private System.Windows.Forms.RadioBoxEx txtAutoSendLabel;
        private System.Windows.Forms.RadioBoxEx txtMQTT;
        private System.Windows.Forms.Panel UI00;
        private System.Windows.Forms.TabControlEx tab;
        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.LabelEx btnOpen;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.LabelEx btnClose;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label txtState;
        private System.Windows.Forms.Label btnMore;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label txtVersion;
        private System.Windows.Forms.LabelEx btnUpdate;
        private System.Windows.Forms.LabelEx btnUninstall;
        private System.Windows.Forms.LabelEx btnLog;
        private System.Windows.Forms.Label label1;
    }
}
