namespace JalriMex.UI
{
    partial class FrmPopManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UI01 = new System.Windows.Forms.Panel();
            this.UI0103 = new System.Windows.Forms.Panel();
            this.UI010301 = new System.Windows.Forms.Label();
            this.UI010302 = new System.Windows.Forms.Label();
            this.UI010303 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI010304 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0104 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI010401 = new System.Windows.Forms.LabelEx();
            this.UI0102 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI010201 = new System.Windows.Forms.TextBoxEx();
            this.UI0105 = new System.Windows.Forms.Label();
            this.UI0101 = new System.Windows.Forms.Panel();
            this.UI010101 = new System.Windows.Forms.TabEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI05 = new System.Windows.Forms.Panel();
            this.UI0501 = new System.Windows.Forms.Panel();
            this.UI050104 = new System.Windows.Forms.LabelEx();
            this.UI050105 = new System.Windows.Forms.ComboBoxEx();
            this.UI050106 = new System.Windows.Forms.LabelEx();
            this.UI050107 = new System.Windows.Forms.LabelEx();
            this.UI050108 = new System.Windows.Forms.LabelEx();
            this.UI050109 = new System.Windows.Forms.LabelEx();
            this.UI050110 = new System.Windows.Forms.Label();
            this.UI050101 = new System.Windows.Forms.LabelEx();
            this.UI050102 = new System.Windows.Forms.LabelEx();
            this.UI050103 = new System.Windows.Forms.LabelEx();
            this.UI0502 = new System.Windows.Forms.Panel();
            this.UI01.SuspendLayout();
            this.UI0103.SuspendLayout();
            this.UI0104.SuspendLayout();
            this.UI0102.SuspendLayout();
            this.UI0101.SuspendLayout();
            this.UI05.SuspendLayout();
            this.UI0501.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Controls.Add(this.UI0103);
            this.UI01.Controls.Add(this.UI0104);
            this.UI01.Controls.Add(this.UI0102);
            this.UI01.Controls.Add(this.UI0105);
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Left;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(284, 700);
            this.UI01.TabIndex = 1;
            // 
            // UI0103
            // 
            this.UI0103.BackColor = System.Drawing.Color.Transparent;
            this.UI0103.Controls.Add(this.UI010301);
            this.UI0103.Controls.Add(this.UI010302);
            this.UI0103.Controls.Add(this.UI010303);
            this.UI0103.Controls.Add(this.UI010304);
            this.UI0103.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0103.Location = new System.Drawing.Point(0, 94);
            this.UI0103.Name = "UI0103";
            this.UI0103.Size = new System.Drawing.Size(284, 552);
            this.UI0103.TabIndex = 2;
            // 
            // UI010301
            // 
            this.UI010301.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI010301.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.UI010301.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI010301.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI010301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010301.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.UI010301.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI010301.Location = new System.Drawing.Point(5, 518);
            this.UI010301.Name = "UI010301";
            this.UI010301.Size = new System.Drawing.Size(131, 34);
            this.UI010301.TabIndex = 4;
            this.UI010301.Text = "上一页";
            this.UI010301.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI010301.Click += new System.EventHandler(this.UI0301_Click);
            // 
            // UI010302
            // 
            this.UI010302.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI010302.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.UI010302.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI010302.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI010302.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010302.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.UI010302.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI010302.Location = new System.Drawing.Point(136, 518);
            this.UI010302.Name = "UI010302";
            this.UI010302.Size = new System.Drawing.Size(131, 34);
            this.UI010302.TabIndex = 5;
            this.UI010302.Text = "下一页";
            this.UI010302.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI010302.Click += new System.EventHandler(this.UI0302_Click);
            // 
            // UI010303
            // 
            this.UI010303.AutoScroll = true;
            this.UI010303.BackColor = System.Drawing.Color.Transparent;
            this.UI010303.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI010303.Location = new System.Drawing.Point(0, 0);
            this.UI010303.Name = "UI010303";
            this.UI010303.Size = new System.Drawing.Size(284, 552);
            this.UI010303.TabIndex = 2;
            // 
            // UI010304
            // 
            this.UI010304.AutoScroll = true;
            this.UI010304.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.UI010304.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI010304.Location = new System.Drawing.Point(0, 0);
            this.UI010304.Name = "UI010304";
            this.UI010304.Size = new System.Drawing.Size(284, 552);
            this.UI010304.TabIndex = 3;
            // 
            // UI0104
            // 
            this.UI0104.BackColor = System.Drawing.Color.Transparent;
            this.UI0104.Controls.Add(this.UI010401);
            this.UI0104.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI0104.Location = new System.Drawing.Point(0, 646);
            this.UI0104.Name = "UI0104";
            this.UI0104.Size = new System.Drawing.Size(284, 54);
            this.UI0104.TabIndex = 3;
            // 
            // UI010401
            // 
            this.UI010401._BackColor = System.Drawing.Color.White;
            this.UI010401._Border = 1;
            this.UI010401._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010401._Radius = 0;
            this.UI010401.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI010401.BackColor = System.Drawing.Color.Transparent;
            this.UI010401.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010401.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010401.Location = new System.Drawing.Point(5, 10);
            this.UI010401.Margin = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.UI010401.Name = "UI010401";
            this.UI010401.Size = new System.Drawing.Size(262, 34);
            this.UI010401.TabIndex = 1;
            this.UI010401.Text = "模板中心(M)";
            this.UI010401.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI010401.Click += new System.EventHandler(this.UI010401_Click);
            // 
            // UI0102
            // 
            this.UI0102.BackColor = System.Drawing.Color.Transparent;
            this.UI0102.Controls.Add(this.UI010201);
            this.UI0102.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI0102.Location = new System.Drawing.Point(0, 40);
            this.UI0102.Name = "UI0102";
            this.UI0102.Size = new System.Drawing.Size(284, 54);
            this.UI0102.TabIndex = 1;
            // 
            // UI010201
            // 
            this.UI010201.BackColor = System.Drawing.Color.White;
            this.UI010201.Button = false;
            this.UI010201.Empty = false;
            this.UI010201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010201.Keyboard = true;
            this.UI010201.Location = new System.Drawing.Point(5, 10);
            this.UI010201.Margin = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.UI010201.Name = "UI010201";
            this.UI010201.PasswordChar = '\0';
            this.UI010201.Prompt = "模板名称/ID";
            this.UI010201.ReadOnly = false;
            this.UI010201.Required = false;
            this.UI010201.Size = new System.Drawing.Size(262, 34);
            this.UI010201.TabIndex = 0;
            this.UI010201.Title = "";
            this.UI010201.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI010201.TitleWidth = 0;
            this.UI010201.Value = "";
            this.UI010201.TextBoxChanged += new System.EventHandler(this.UI010201_TextBoxChanged);
            // 
            // UI0105
            // 
            this.UI0105.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0105.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.UI0105.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0105.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.UI0105.Location = new System.Drawing.Point(0, 280);
            this.UI0105.Name = "UI0105";
            this.UI0105.Size = new System.Drawing.Size(284, 120);
            this.UI0105.TabIndex = 1;
            this.UI0105.Text = "请设计标签模板~";
            this.UI0105.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI0101
            // 
            this.UI0101.Controls.Add(this.UI010101);
            this.UI0101.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI0101.Location = new System.Drawing.Point(0, 0);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(284, 40);
            this.UI0101.TabIndex = 1;
            // 
            // UI010101
            // 
            this.UI010101.BackColor = System.Drawing.Color.White;
            this.UI010101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010101.Location = new System.Drawing.Point(0, 0);
            this.UI010101.Name = "UI010101";
            this.UI010101.Size = new System.Drawing.Size(284, 40);
            this.UI010101.Tab1 = "图形列表";
            this.UI010101.Tab2 = "文字列表";
            this.UI010101.TabIndex = 1;
            this.UI010101.Value = 1;
            this.UI010101.ValueChanged += new System.EventHandler(this.UI010401_TabChanged);
            // 
            // UI02
            // 
            this.UI02.AutoScroll = true;
            this.UI02.BackColor = System.Drawing.Color.Transparent;
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(1, 46);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(955, 654);
            this.UI02.TabIndex = 0;
            // 
            // UI05
            // 
            this.UI05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI05.Controls.Add(this.UI02);
            this.UI05.Controls.Add(this.UI0501);
            this.UI05.Controls.Add(this.UI0502);
            this.UI05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI05.Location = new System.Drawing.Point(284, 0);
            this.UI05.Name = "UI05";
            this.UI05.Size = new System.Drawing.Size(956, 700);
            this.UI05.TabIndex = 3;
            // 
            // UI0501
            // 
            this.UI0501.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.UI0501.Controls.Add(this.UI050104);
            this.UI0501.Controls.Add(this.UI050105);
            this.UI0501.Controls.Add(this.UI050106);
            this.UI0501.Controls.Add(this.UI050107);
            this.UI0501.Controls.Add(this.UI050108);
            this.UI0501.Controls.Add(this.UI050109);
            this.UI0501.Controls.Add(this.UI050110);
            this.UI0501.Controls.Add(this.UI050101);
            this.UI0501.Controls.Add(this.UI050102);
            this.UI0501.Controls.Add(this.UI050103);
            this.UI0501.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI0501.Location = new System.Drawing.Point(1, 0);
            this.UI0501.Name = "UI0501";
            this.UI0501.Size = new System.Drawing.Size(955, 46);
            this.UI0501.TabIndex = 2;
            // 
            // UI050104
            // 
            this.UI050104._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050104._Border = 0;
            this.UI050104._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050104._Radius = 10;
            this.UI050104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI050104.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050104.ForeColor = System.Drawing.Color.White;
            this.UI050104.Image = global::JalriMex.UI.Properties.Resources.btnMovie;
            this.UI050104.Location = new System.Drawing.Point(555, 6);
            this.UI050104.Name = "UI050104";
            this.UI050104.Size = new System.Drawing.Size(90, 34);
            this.UI050104.TabIndex = 0;
            this.UI050104.Tag = "";
            this.UI050104.Text = "一键成片";
            this.UI050104.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI050104.Visible = false;
            this.UI050104.Click += new System.EventHandler(this.UI050104_Click);
            // 
            // UI050105
            // 
            this.UI050105.BackColor = System.Drawing.Color.Transparent;
            this.UI050105.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050105.Items = ((System.Collections.Generic.Dictionary<string, object>)(null));
            this.UI050105.Line = false;
            this.UI050105.Location = new System.Drawing.Point(10, 6);
            this.UI050105.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.UI050105.Name = "UI050105";
            this.UI050105.Size = new System.Drawing.Size(120, 34);
            this.UI050105.TabIndex = 0;
            this.UI050105.Title = "";
            this.UI050105.TitleWidth = 0;
            this.UI050105.Value = null;
            this.UI050105.TextValueChanged += new System.EventHandler(this.BtnLayout_TextValueChanged);
            // 
            // UI050106
            // 
            this.UI050106._BackColor = System.Drawing.Color.White;
            this.UI050106._Border = 1;
            this.UI050106._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(242)))));
            this.UI050106._Radius = 5;
            this.UI050106.BackColor = System.Drawing.Color.Transparent;
            this.UI050106.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI050106.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI050106.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050106.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050106.Image = global::JalriMex.UI.Properties.Resources.btnPageFirst;
            this.UI050106.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI050106.Location = new System.Drawing.Point(308, 6);
            this.UI050106.Name = "UI050106";
            this.UI050106.Size = new System.Drawing.Size(55, 34);
            this.UI050106.TabIndex = 0;
            this.UI050106.Text = "首页";
            this.UI050106.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI050106.Click += new System.EventHandler(this.BtnPageFirst_Click);
            // 
            // UI050107
            // 
            this.UI050107._BackColor = System.Drawing.Color.White;
            this.UI050107._Border = 1;
            this.UI050107._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(242)))));
            this.UI050107._Radius = 5;
            this.UI050107.BackColor = System.Drawing.Color.Transparent;
            this.UI050107.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI050107.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI050107.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050107.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050107.Image = global::JalriMex.UI.Properties.Resources.btnPageUp;
            this.UI050107.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI050107.Location = new System.Drawing.Point(368, 6);
            this.UI050107.Name = "UI050107";
            this.UI050107.Size = new System.Drawing.Size(55, 34);
            this.UI050107.TabIndex = 0;
            this.UI050107.Text = "上页";
            this.UI050107.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI050107.Click += new System.EventHandler(this.BtnPageUp_Click);
            // 
            // UI050108
            // 
            this.UI050108._BackColor = System.Drawing.Color.White;
            this.UI050108._Border = 1;
            this.UI050108._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(242)))));
            this.UI050108._Radius = 5;
            this.UI050108.BackColor = System.Drawing.Color.Transparent;
            this.UI050108.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI050108.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI050108.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050108.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050108.Image = global::JalriMex.UI.Properties.Resources.btnPageLast;
            this.UI050108.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI050108.Location = new System.Drawing.Point(488, 6);
            this.UI050108.Name = "UI050108";
            this.UI050108.Size = new System.Drawing.Size(55, 34);
            this.UI050108.TabIndex = 0;
            this.UI050108.Text = "末页";
            this.UI050108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI050108.Click += new System.EventHandler(this.BtnPageLast_Click);
            // 
            // UI050109
            // 
            this.UI050109._BackColor = System.Drawing.Color.White;
            this.UI050109._Border = 1;
            this.UI050109._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(242)))));
            this.UI050109._Radius = 5;
            this.UI050109.BackColor = System.Drawing.Color.Transparent;
            this.UI050109.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI050109.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI050109.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050109.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050109.Image = global::JalriMex.UI.Properties.Resources.btnPageDn;
            this.UI050109.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI050109.Location = new System.Drawing.Point(428, 6);
            this.UI050109.Name = "UI050109";
            this.UI050109.Size = new System.Drawing.Size(55, 34);
            this.UI050109.TabIndex = 0;
            this.UI050109.Text = "下页";
            this.UI050109.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI050109.Click += new System.EventHandler(this.BtnPageDn_Click);
            // 
            // UI050110
            // 
            this.UI050110.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050110.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.UI050110.Location = new System.Drawing.Point(130, 13);
            this.UI050110.Name = "UI050110";
            this.UI050110.Size = new System.Drawing.Size(200, 20);
            this.UI050110.TabIndex = 0;
            this.UI050110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI050101
            // 
            this.UI050101._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050101._Border = 0;
            this.UI050101._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050101._Radius = 10;
            this.UI050101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI050101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050101.ForeColor = System.Drawing.Color.White;
            this.UI050101.Image = global::JalriMex.UI.Properties.Resources.btnQRCode;
            this.UI050101.Location = new System.Drawing.Point(655, 6);
            this.UI050101.Name = "UI050101";
            this.UI050101.Size = new System.Drawing.Size(90, 34);
            this.UI050101.TabIndex = 0;
            this.UI050101.Tag = "";
            this.UI050101.Text = "扫码下载";
            this.UI050101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI050101.Click += new System.EventHandler(this.UI050101_Click);
            // 
            // UI050102
            // 
            this.UI050102._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050102._Border = 0;
            this.UI050102._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050102._Radius = 10;
            this.UI050102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI050102.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050102.ForeColor = System.Drawing.Color.White;
            this.UI050102.Image = global::JalriMex.UI.Properties.Resources.btnImport;
            this.UI050102.Location = new System.Drawing.Point(755, 6);
            this.UI050102.Name = "UI050102";
            this.UI050102.Size = new System.Drawing.Size(90, 34);
            this.UI050102.TabIndex = 0;
            this.UI050102.Tag = "";
            this.UI050102.Text = "导出海报";
            this.UI050102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI050102.Click += new System.EventHandler(this.UI050102_Click);
            // 
            // UI050103
            // 
            this.UI050103._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050103._Border = 0;
            this.UI050103._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050103._Radius = 10;
            this.UI050103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI050103.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050103.ForeColor = System.Drawing.Color.White;
            this.UI050103.Image = global::JalriMex.UI.Properties.Resources.btnPrint2;
            this.UI050103.Location = new System.Drawing.Point(855, 6);
            this.UI050103.Name = "UI050103";
            this.UI050103.Size = new System.Drawing.Size(90, 34);
            this.UI050103.TabIndex = 0;
            this.UI050103.Text = "打印海报";
            this.UI050103.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI050103.Click += new System.EventHandler(this.UI050103_Click);
            // 
            // UI0502
            // 
            this.UI0502.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.UI0502.Dock = System.Windows.Forms.DockStyle.Left;
            this.UI0502.Location = new System.Drawing.Point(0, 0);
            this.UI0502.Name = "UI0502";
            this.UI0502.Size = new System.Drawing.Size(1, 700);
            this.UI0502.TabIndex = 0;
            // 
            // FrmPopManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1240, 700);
            this.Controls.Add(this.UI05);
            this.Controls.Add(this.UI01);
            this.Name = "FrmPopManager";
            this.Text = "海报输出";
            this.UI01.ResumeLayout(false);
            this.UI0103.ResumeLayout(false);
            this.UI0104.ResumeLayout(false);
            this.UI0102.ResumeLayout(false);
            this.UI0101.ResumeLayout(false);
            this.UI05.ResumeLayout(false);
            this.UI0501.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel UI01;
        private System.Windows.Forms.Panel UI0101;
        private System.Windows.Forms.TabEx UI010101;
        private System.Windows.Forms.FlowLayoutPanel UI0102;
        private System.Windows.Forms.Panel UI0103;
        private System.Windows.Forms.FlowLayoutPanel UI010303;
        private System.Windows.Forms.Label UI0105;
        private System.Windows.Forms.TextBoxEx UI010201;
        private System.Windows.Forms.FlowLayoutPanel UI0104;
        private System.Windows.Forms.LabelEx UI010401;
        private System.Windows.Forms.Panel UI05;
        private System.Windows.Forms.Panel UI0501;
        private System.Windows.Forms.LabelEx UI050101;
        private System.Windows.Forms.LabelEx UI050102;
        private System.Windows.Forms.LabelEx UI050103;
        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.Panel UI0502;
        private System.Windows.Forms.FlowLayoutPanel UI010304;
        private System.Windows.Forms.LabelEx UI050104;
        private System.Windows.Forms.Label UI010301;
        private System.Windows.Forms.Label UI010302;
        private System.Windows.Forms.Label UI050110;
        private System.Windows.Forms.ComboBoxEx UI050105;
        private System.Windows.Forms.LabelEx UI050107;
        private System.Windows.Forms.LabelEx UI050109;
        private System.Windows.Forms.LabelEx UI050106;
        private System.Windows.Forms.LabelEx UI050108;
    }
}
