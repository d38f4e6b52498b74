namespace JalriMex.UI
{
    partial class FrmMakeVideo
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
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.btnCancel = new System.Windows.Forms.LabelEx();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI0101 = new System.Windows.Forms.Label();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0201 = new System.Windows.Forms.PanelEx();
            this.UI020103 = new System.Windows.Forms.Label();
            this.UI020102 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI020101 = new System.Windows.Forms.Label();
            this.UI0202 = new System.Windows.Forms.PanelEx();
            this.UI020201 = new System.Windows.Forms.Label();
            this.UI020202 = new System.Windows.Forms.DropDownEx();
            this.UI020203 = new System.Windows.Forms.Label();
            this.UI020204 = new System.Windows.Forms.Label();
            this.UI020205 = new System.Windows.Forms.LabelEx();
            this.UI020206 = new System.Windows.Forms.TextBoxMuiltEx();
            this.UI020207 = new System.Windows.Forms.NumericBoxEx();
            this.UI020208 = new System.Windows.Forms.NumericBoxEx();
            this.UI020209 = new System.Windows.Forms.DropDownEx();
            this.UI020210 = new System.Windows.Forms.Label();
            this.UI020211 = new System.Windows.Forms.LabelEx();
            this.UI020212 = new System.Windows.Forms.TrackBar();
            this.UI0203 = new System.Windows.Forms.PanelEx();
            this.UI020317 = new System.Windows.Forms.PanelEx();
            this.UI02031702 = new System.Windows.Forms.Label();
            this.UI02031703 = new System.Windows.Forms.Label();
            this.UI02031701 = new System.Windows.Forms.Label();
            this.UI020314 = new System.Windows.Forms.NumericBoxEx();
            this.UI020316 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI020310 = new System.Windows.Forms.RadioEx();
            this.UI020311 = new System.Windows.Forms.RadioEx();
            this.UI020312 = new System.Windows.Forms.RadioEx();
            this.UI020313 = new System.Windows.Forms.RadioEx();
            this.UI020315 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI020303 = new System.Windows.Forms.RadioEx();
            this.UI020304 = new System.Windows.Forms.RadioEx();
            this.UI020305 = new System.Windows.Forms.RadioEx();
            this.UI020306 = new System.Windows.Forms.RadioEx();
            this.UI020307 = new System.Windows.Forms.RadioEx();
            this.UI020308 = new System.Windows.Forms.NumericBoxEx();
            this.UI020309 = new System.Windows.Forms.Label();
            this.UI020301 = new System.Windows.Forms.Label();
            this.UI020302 = new System.Windows.Forms.Label();
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI0301 = new System.Windows.Forms.Label();
            this.UI04 = new System.Windows.Forms.Panel();
            this.UI02.SuspendLayout();
            this.UI0201.SuspendLayout();
            this.UI0202.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UI020212)).BeginInit();
            this.UI0203.SuspendLayout();
            this.UI020317.SuspendLayout();
            this.UI020316.SuspendLayout();
            this.UI020315.SuspendLayout();
            this.UI03.SuspendLayout();
            this.UI04.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnConfirm._Radius = 10;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirm.Location = new System.Drawing.Point(950, 10);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 34);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel._Radius = 10;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel.Location = new System.Drawing.Point(850, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(1050, 40);
            this.UI01.TabIndex = 1;
            this.UI01.TabStop = false;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0101
            // 
            this.UI0101.AutoSize = true;
            this.UI0101.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.UI0101.Location = new System.Drawing.Point(83, 13);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(224, 17);
            this.UI0101.TabIndex = 1;
            this.UI0101.Text = "无需专业技巧，快速制作个性化短视频。";
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.WhiteSmoke;
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Location = new System.Drawing.Point(0, 0);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1050, 606);
            this.UI02.TabIndex = 1;
            // 
            // UI0201
            // 
            this.UI0201._BackColor = System.Drawing.Color.White;
            this.UI0201._Border = 0;
            this.UI0201._BorderColor = System.Drawing.Color.White;
            this.UI0201._Radius = 20;
            this.UI0201.Controls.Add(this.UI020103);
            this.UI0201.Controls.Add(this.UI020102);
            this.UI0201.Controls.Add(this.UI020101);
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0201.Location = new System.Drawing.Point(10, 10);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(1030, 206);
            this.UI0201.TabIndex = 1;
            this.UI0201.Text = "选择海报(3/10)";
            // 
            // UI020103
            // 
            this.UI020103.AutoSize = true;
            this.UI020103.BackColor = System.Drawing.Color.Transparent;
            this.UI020103.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020103.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI020103.Location = new System.Drawing.Point(82, 10);
            this.UI020103.Name = "UI020103";
            this.UI020103.Size = new System.Drawing.Size(0, 21);
            this.UI020103.TabIndex = 2;
            // 
            // UI020102
            // 
            this.UI020102.AutoScroll = true;
            this.UI020102.BackColor = System.Drawing.Color.Transparent;
            this.UI020102.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI020102.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.UI020102.Location = new System.Drawing.Point(0, 46);
            this.UI020102.Name = "UI020102";
            this.UI020102.Size = new System.Drawing.Size(1030, 160);
            this.UI020102.TabIndex = 1;
            // 
            // UI020101
            // 
            this.UI020101.AutoSize = true;
            this.UI020101.BackColor = System.Drawing.Color.Transparent;
            this.UI020101.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020101.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI020101.Location = new System.Drawing.Point(10, 10);
            this.UI020101.Name = "UI020101";
            this.UI020101.Size = new System.Drawing.Size(74, 21);
            this.UI020101.TabIndex = 1;
            this.UI020101.Text = "选择海报";
            // 
            // UI0202
            // 
            this.UI0202._BackColor = System.Drawing.Color.White;
            this.UI0202._Border = 0;
            this.UI0202._BorderColor = System.Drawing.Color.White;
            this.UI0202._Radius = 20;
            this.UI0202.Controls.Add(this.UI020201);
            this.UI0202.Controls.Add(this.UI020202);
            this.UI0202.Controls.Add(this.UI020203);
            this.UI0202.Controls.Add(this.UI020204);
            this.UI0202.Controls.Add(this.UI020205);
            this.UI0202.Controls.Add(this.UI020206);
            this.UI0202.Controls.Add(this.UI020207);
            this.UI0202.Controls.Add(this.UI020208);
            this.UI0202.Controls.Add(this.UI020209);
            this.UI0202.Controls.Add(this.UI020210);
            this.UI0202.Controls.Add(this.UI020211);
            this.UI0202.Controls.Add(this.UI020212);
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0202.Location = new System.Drawing.Point(10, 226);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new System.Drawing.Size(1030, 230);
            this.UI0202.TabIndex = 1;
            this.UI0202.Text = "选择海报(3/10)";
            // 
            // UI020201
            // 
            this.UI020201.AutoSize = true;
            this.UI020201.BackColor = System.Drawing.Color.Transparent;
            this.UI020201.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020201.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI020201.Location = new System.Drawing.Point(10, 10);
            this.UI020201.Name = "UI020201";
            this.UI020201.Size = new System.Drawing.Size(122, 21);
            this.UI020201.TabIndex = 1;
            this.UI020201.Text = "音乐与字幕设置";
            // 
            // UI020202
            // 
            this.UI020202.BackColor = System.Drawing.Color.Transparent;
            this.UI020202.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI020202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020202.Location = new System.Drawing.Point(10, 46);
            this.UI020202.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.UI020202.Name = "UI020202";
            this.UI020202.Size = new System.Drawing.Size(300, 34);
            this.UI020202.TabIndex = 1;
            this.UI020202.Title = "背景音乐：";
            this.UI020202.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI020202.TitleWidth = 80;
            this.UI020202.Value = null;
            // 
            // UI020203
            // 
            this.UI020203.AutoSize = true;
            this.UI020203.BackColor = System.Drawing.Color.Transparent;
            this.UI020203.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020203.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI020203.Location = new System.Drawing.Point(390, 55);
            this.UI020203.Margin = new System.Windows.Forms.Padding(3);
            this.UI020203.Name = "UI020203";
            this.UI020203.Size = new System.Drawing.Size(87, 17);
            this.UI020203.TabIndex = 1;
            this.UI020203.Text = "音乐时长：0秒";
            // 
            // UI020204
            // 
            this.UI020204.AutoSize = true;
            this.UI020204.BackColor = System.Drawing.Color.Transparent;
            this.UI020204.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020204.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI020204.Location = new System.Drawing.Point(590, 55);
            this.UI020204.Margin = new System.Windows.Forms.Padding(3);
            this.UI020204.Name = "UI020204";
            this.UI020204.Size = new System.Drawing.Size(68, 17);
            this.UI020204.TabIndex = 1;
            this.UI020204.Text = "背景音量：";
            // 
            // UI020205
            // 
            this.UI020205._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI020205._Border = 0;
            this.UI020205._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI020205._Radius = 10;
            this.UI020205.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI020205.BackColor = System.Drawing.Color.Transparent;
            this.UI020205.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020205.ForeColor = System.Drawing.Color.White;
            this.UI020205.Image = global::JalriMex.UI.Properties.Resources.btnPlay;
            this.UI020205.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI020205.Location = new System.Drawing.Point(930, 46);
            this.UI020205.Margin = new System.Windows.Forms.Padding(3);
            this.UI020205.Name = "UI020205";
            this.UI020205.Size = new System.Drawing.Size(90, 34);
            this.UI020205.TabIndex = 1;
            this.UI020205.Text = "音乐试播";
            this.UI020205.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI020206
            // 
            this.UI020206.BackColor = System.Drawing.Color.White;
            this.UI020206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020206.Location = new System.Drawing.Point(10, 90);
            this.UI020206.Name = "UI020206";
            this.UI020206.PasswordChar = '\0';
            this.UI020206.Prompt = "请输入字幕内容，最多300个字\n";
            this.UI020206.ReadOnly = false;
            this.UI020206.Required = false;
            this.UI020206.Size = new System.Drawing.Size(830, 78);
            this.UI020206.TabIndex = 1;
            this.UI020206.Title = "游动字幕：";
            this.UI020206.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.UI020206.TitleWidth = 80;
            this.UI020206.Value = "";
            // 
            // UI020207
            // 
            this.UI020207.BackColor = System.Drawing.Color.White;
            this.UI020207.Location = new System.Drawing.Point(860, 90);
            this.UI020207.Name = "UI020207";
            this.UI020207.Size = new System.Drawing.Size(160, 34);
            this.UI020207.TabIndex = 1;
            this.UI020207.Title = "字幕边距：";
            this.UI020207.TitleWidth = 70;
            this.UI020207.Unit = "";
            this.UI020207.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // UI020208
            // 
            this.UI020208.BackColor = System.Drawing.Color.White;
            this.UI020208.Location = new System.Drawing.Point(860, 134);
            this.UI020208.Name = "UI020208";
            this.UI020208.Size = new System.Drawing.Size(160, 34);
            this.UI020208.TabIndex = 1;
            this.UI020208.Title = "字体大小：";
            this.UI020208.TitleWidth = 70;
            this.UI020208.Unit = "";
            this.UI020208.Value = new decimal(new int[] {
            76,
            0,
            0,
            0});
            // 
            // UI020209
            // 
            this.UI020209.BackColor = System.Drawing.Color.Transparent;
            this.UI020209.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI020209.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020209.Location = new System.Drawing.Point(10, 178);
            this.UI020209.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.UI020209.Name = "UI020209";
            this.UI020209.Size = new System.Drawing.Size(300, 34);
            this.UI020209.TabIndex = 1;
            this.UI020209.Title = "解说配音：";
            this.UI020209.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI020209.TitleWidth = 80;
            this.UI020209.Value = null;
            // 
            // UI020210
            // 
            this.UI020210.AutoSize = true;
            this.UI020210.BackColor = System.Drawing.Color.Transparent;
            this.UI020210.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020210.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI020210.Location = new System.Drawing.Point(390, 187);
            this.UI020210.Margin = new System.Windows.Forms.Padding(3);
            this.UI020210.Name = "UI020210";
            this.UI020210.Size = new System.Drawing.Size(87, 17);
            this.UI020210.TabIndex = 1;
            this.UI020210.Text = "配音时长：0秒";
            // 
            // UI020211
            // 
            this.UI020211._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI020211._Border = 0;
            this.UI020211._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI020211._Radius = 10;
            this.UI020211.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI020211.BackColor = System.Drawing.Color.Transparent;
            this.UI020211.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020211.ForeColor = System.Drawing.Color.White;
            this.UI020211.Image = global::JalriMex.UI.Properties.Resources.btnPlay;
            this.UI020211.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI020211.Location = new System.Drawing.Point(930, 178);
            this.UI020211.Margin = new System.Windows.Forms.Padding(3);
            this.UI020211.Name = "UI020211";
            this.UI020211.Size = new System.Drawing.Size(90, 34);
            this.UI020211.TabIndex = 1;
            this.UI020211.Text = "配音试播";
            this.UI020211.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI020212
            // 
            this.UI020212.AutoSize = false;
            this.UI020212.BackColor = System.Drawing.Color.White;
            this.UI020212.LargeChange = 10;
            this.UI020212.Location = new System.Drawing.Point(661, 41);
            this.UI020212.Maximum = 100;
            this.UI020212.Name = "UI020212";
            this.UI020212.Size = new System.Drawing.Size(236, 45);
            this.UI020212.TabIndex = 1;
            this.UI020212.TickFrequency = 10;
            this.UI020212.TickStyle = System.Windows.Forms.TickStyle.Both;
            // 
            // UI0203
            // 
            this.UI0203._BackColor = System.Drawing.Color.White;
            this.UI0203._Border = 0;
            this.UI0203._BorderColor = System.Drawing.Color.White;
            this.UI0203._Radius = 20;
            this.UI0203.Controls.Add(this.UI020317);
            this.UI0203.Controls.Add(this.UI020314);
            this.UI0203.Controls.Add(this.UI020316);
            this.UI0203.Controls.Add(this.UI020315);
            this.UI0203.Controls.Add(this.UI020308);
            this.UI0203.Controls.Add(this.UI020309);
            this.UI0203.Controls.Add(this.UI020301);
            this.UI0203.Controls.Add(this.UI020302);
            this.UI0203.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0203.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0203.Location = new System.Drawing.Point(10, 466);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new System.Drawing.Size(1030, 140);
            this.UI0203.TabIndex = 1;
            this.UI0203.Text = "选择海报(3/10)";
            // 
            // UI020317
            // 
            this.UI020317._BackColor = System.Drawing.Color.FromArgb(239, 243, 254);
            this.UI020317._Border = 1;
            this.UI020317._BorderColor = System.Drawing.Color.White;
            this.UI020317._Radius = 15;
            this.UI020317.BackColor = System.Drawing.Color.Transparent;
            this.UI020317.Controls.Add(this.UI02031702);
            this.UI020317.Controls.Add(this.UI02031703);
            this.UI020317.Controls.Add(this.UI02031701);
            this.UI020317.Location = new System.Drawing.Point(890, 10);
            this.UI020317.Name = "UI020317";
            this.UI020317.Size = new System.Drawing.Size(130, 120);
            this.UI020317.TabIndex = 1;
            // 
            // UI02031702
            // 
            this.UI02031702.BackColor = System.Drawing.Color.Transparent;
            this.UI02031702.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02031702.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI02031702.ForeColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.UI02031702.Location = new System.Drawing.Point(0, 36);
            this.UI02031702.Name = "UI02031702";
            this.UI02031702.Size = new System.Drawing.Size(82, 84);
            this.UI02031702.TabIndex = 1;
            this.UI02031702.Text = "7";
            this.UI02031702.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI02031703
            // 
            this.UI02031703.BackColor = System.Drawing.Color.Transparent;
            this.UI02031703.Dock = System.Windows.Forms.DockStyle.Right;
            this.UI02031703.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02031703.ForeColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.UI02031703.Location = new System.Drawing.Point(82, 36);
            this.UI02031703.Name = "UI02031703";
            this.UI02031703.Size = new System.Drawing.Size(48, 84);
            this.UI02031703.TabIndex = 1;
            this.UI02031703.Text = "秒";
            this.UI02031703.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI02031701
            // 
            this.UI02031701.BackColor = System.Drawing.Color.Transparent;
            this.UI02031701.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI02031701.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02031701.ForeColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.UI02031701.Location = new System.Drawing.Point(0, 0);
            this.UI02031701.Name = "UI02031701";
            this.UI02031701.Size = new System.Drawing.Size(130, 36);
            this.UI02031701.TabIndex = 1;
            this.UI02031701.Text = "视频总时长";
            this.UI02031701.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UI020314
            // 
            this.UI020314.BackColor = System.Drawing.Color.White;
            this.UI020314.Enabled = false;
            this.UI020314.Location = new System.Drawing.Point(528, 90);
            this.UI020314.Name = "UI020314";
            this.UI020314.Size = new System.Drawing.Size(100, 34);
            this.UI020314.TabIndex = 1;
            this.UI020314.Title = "";
            this.UI020314.TitleWidth = 0;
            this.UI020314.Unit = "秒";
            this.UI020314.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.UI020314.ValueChanged += new System.EventHandler(this.UI020308_ValueChanged);
            // 
            // UI020316
            // 
            this.UI020316.BackColor = System.Drawing.Color.Transparent;
            this.UI020316.Controls.Add(this.UI020310);
            this.UI020316.Controls.Add(this.UI020311);
            this.UI020316.Controls.Add(this.UI020312);
            this.UI020316.Controls.Add(this.UI020313);
            this.UI020316.Location = new System.Drawing.Point(80, 90);
            this.UI020316.Name = "UI020316";
            this.UI020316.Size = new System.Drawing.Size(488, 34);
            this.UI020316.TabIndex = 1;
            // 
            // UI020310
            // 
            this.UI020310.BackColor = System.Drawing.Color.Transparent;
            this.UI020310.Checked = true;
            this.UI020310.Code = null;
            this.UI020310.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020310.Location = new System.Drawing.Point(0, 0);
            this.UI020310.Margin = new System.Windows.Forms.Padding(0);
            this.UI020310.Name = "UI020310";
            this.UI020310.Size = new System.Drawing.Size(120, 34);
            this.UI020310.TabIndex = 1;
            this.UI020310.Value = "按图片总数量";
            // 
            // UI020311
            // 
            this.UI020311.BackColor = System.Drawing.Color.Transparent;
            this.UI020311.Checked = false;
            this.UI020311.Code = null;
            this.UI020311.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020311.Location = new System.Drawing.Point(120, 0);
            this.UI020311.Margin = new System.Windows.Forms.Padding(0);
            this.UI020311.Name = "UI020311";
            this.UI020311.Size = new System.Drawing.Size(120, 34);
            this.UI020311.TabIndex = 1;
            this.UI020311.Value = "按背景音乐时长";
            // 
            // UI020312
            // 
            this.UI020312.BackColor = System.Drawing.Color.Transparent;
            this.UI020312.Checked = false;
            this.UI020312.Code = null;
            this.UI020312.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020312.Location = new System.Drawing.Point(240, 0);
            this.UI020312.Margin = new System.Windows.Forms.Padding(0);
            this.UI020312.Name = "UI020312";
            this.UI020312.Size = new System.Drawing.Size(120, 34);
            this.UI020312.TabIndex = 1;
            this.UI020312.Value = "按字幕配音时长";
            // 
            // UI020313
            // 
            this.UI020313.BackColor = System.Drawing.Color.Transparent;
            this.UI020313.Checked = false;
            this.UI020313.Code = null;
            this.UI020313.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020313.Location = new System.Drawing.Point(360, 0);
            this.UI020313.Margin = new System.Windows.Forms.Padding(0);
            this.UI020313.Name = "UI020313";
            this.UI020313.Size = new System.Drawing.Size(120, 34);
            this.UI020313.TabIndex = 1;
            this.UI020313.Value = "指定时长";
            // 
            // UI020315
            // 
            this.UI020315.BackColor = System.Drawing.Color.Transparent;
            this.UI020315.Controls.Add(this.UI020303);
            this.UI020315.Controls.Add(this.UI020304);
            this.UI020315.Controls.Add(this.UI020305);
            this.UI020315.Controls.Add(this.UI020306);
            this.UI020315.Controls.Add(this.UI020307);
            this.UI020315.Location = new System.Drawing.Point(80, 46);
            this.UI020315.Name = "UI020315";
            this.UI020315.Size = new System.Drawing.Size(600, 34);
            this.UI020315.TabIndex = 1;
            // 
            // UI020303
            // 
            this.UI020303.BackColor = System.Drawing.Color.Transparent;
            this.UI020303.Checked = true;
            this.UI020303.Code = null;
            this.UI020303.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020303.Location = new System.Drawing.Point(0, 0);
            this.UI020303.Margin = new System.Windows.Forms.Padding(0);
            this.UI020303.Name = "UI020303";
            this.UI020303.Size = new System.Drawing.Size(120, 34);
            this.UI020303.TabIndex = 1;
            this.UI020303.Value = "原图比例";
            // 
            // UI020304
            // 
            this.UI020304.BackColor = System.Drawing.Color.Transparent;
            this.UI020304.Checked = false;
            this.UI020304.Code = null;
            this.UI020304.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020304.Location = new System.Drawing.Point(120, 0);
            this.UI020304.Margin = new System.Windows.Forms.Padding(0);
            this.UI020304.Name = "UI020304";
            this.UI020304.Size = new System.Drawing.Size(120, 34);
            this.UI020304.TabIndex = 1;
            this.UI020304.Value = "宽屏16:9";
            // 
            // UI020305
            // 
            this.UI020305.BackColor = System.Drawing.Color.Transparent;
            this.UI020305.Checked = false;
            this.UI020305.Code = null;
            this.UI020305.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020305.Location = new System.Drawing.Point(240, 0);
            this.UI020305.Margin = new System.Windows.Forms.Padding(0);
            this.UI020305.Name = "UI020305";
            this.UI020305.Size = new System.Drawing.Size(120, 34);
            this.UI020305.TabIndex = 1;
            this.UI020305.Value = "竖屏9:16";
            // 
            // UI020306
            // 
            this.UI020306.BackColor = System.Drawing.Color.Transparent;
            this.UI020306.Checked = false;
            this.UI020306.Code = null;
            this.UI020306.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020306.Location = new System.Drawing.Point(360, 0);
            this.UI020306.Margin = new System.Windows.Forms.Padding(0);
            this.UI020306.Name = "UI020306";
            this.UI020306.Size = new System.Drawing.Size(120, 34);
            this.UI020306.TabIndex = 1;
            this.UI020306.Value = "横屏4:3";
            // 
            // UI020307
            // 
            this.UI020307.BackColor = System.Drawing.Color.Transparent;
            this.UI020307.Checked = false;
            this.UI020307.Code = null;
            this.UI020307.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020307.Location = new System.Drawing.Point(480, 0);
            this.UI020307.Margin = new System.Windows.Forms.Padding(0);
            this.UI020307.Name = "UI020307";
            this.UI020307.Size = new System.Drawing.Size(120, 34);
            this.UI020307.TabIndex = 1;
            this.UI020307.Value = "正方1:1";
            // 
            // UI020308
            // 
            this.UI020308.BackColor = System.Drawing.Color.White;
            this.UI020308.Location = new System.Drawing.Point(680, 46);
            this.UI020308.Name = "UI020308";
            this.UI020308.Size = new System.Drawing.Size(200, 34);
            this.UI020308.TabIndex = 1;
            this.UI020308.Title = "图片切换时长：";
            this.UI020308.TitleWidth = 100;
            this.UI020308.Unit = "秒";
            this.UI020308.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UI020308.ValueChanged += new System.EventHandler(this.UI020308_ValueChanged);
            // 
            // UI020309
            // 
            this.UI020309.BackColor = System.Drawing.Color.Transparent;
            this.UI020309.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020309.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI020309.Location = new System.Drawing.Point(10, 90);
            this.UI020309.Margin = new System.Windows.Forms.Padding(3);
            this.UI020309.Name = "UI020309";
            this.UI020309.Size = new System.Drawing.Size(80, 34);
            this.UI020309.TabIndex = 1;
            this.UI020309.Text = "成片方式：";
            this.UI020309.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI020301
            // 
            this.UI020301.AutoSize = true;
            this.UI020301.BackColor = System.Drawing.Color.Transparent;
            this.UI020301.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020301.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI020301.Location = new System.Drawing.Point(10, 10);
            this.UI020301.Name = "UI020301";
            this.UI020301.Size = new System.Drawing.Size(74, 21);
            this.UI020301.TabIndex = 1;
            this.UI020301.Text = "参数设置";
            // 
            // UI020302
            // 
            this.UI020302.BackColor = System.Drawing.Color.Transparent;
            this.UI020302.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020302.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI020302.Location = new System.Drawing.Point(10, 46);
            this.UI020302.Margin = new System.Windows.Forms.Padding(3);
            this.UI020302.Name = "UI020302";
            this.UI020302.Size = new System.Drawing.Size(80, 34);
            this.UI020302.TabIndex = 1;
            this.UI020302.Text = "成片比例：";
            this.UI020302.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.WhiteSmoke;
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Controls.Add(this.btnCancel);
            this.UI03.Controls.Add(this.btnConfirm);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Location = new System.Drawing.Point(0, 606);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(1050, 54);
            this.UI03.TabIndex = 1;
            // 
            // UI0301
            // 
            this.UI0301.AutoSize = true;
            this.UI0301.BackColor = System.Drawing.Color.Transparent;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.ForeColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.UI0301.Location = new System.Drawing.Point(365, 19);
            this.UI0301.Name = "UI0301";
            this.UI0301.Size = new System.Drawing.Size(466, 17);
            this.UI0301.TabIndex = 1;
            this.UI0301.Text = "视频共3秒，生成后自动下载到本地桌面文件；视频生成大约需1-5分钟，请耐心等待。";
            // 
            // UI04
            // 
            this.UI04.Controls.Add(this.UI03);
            this.UI04.Controls.Add(this.UI02);
            this.UI04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI04.Location = new System.Drawing.Point(0, 40);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(1050, 660);
            this.UI04.TabIndex = 2;
            // 
            // FrmMakeVideo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 700);
            this.Controls.Add(this.UI0101);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI01);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMakeVideo";
            this.Text = "一键成片";
            this.Load += new System.EventHandler(this.FrmMakeVideo_Load);
            this.UI02.ResumeLayout(false);
            this.UI0201.ResumeLayout(false);
            this.UI0201.PerformLayout();
            this.UI0202.ResumeLayout(false);
            this.UI0202.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UI020212)).EndInit();
            this.UI0203.ResumeLayout(false);
            this.UI0203.PerformLayout();
            this.UI020317.ResumeLayout(false);
            this.UI020316.ResumeLayout(false);
            this.UI020315.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.UI03.PerformLayout();
            this.UI04.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LabelEx btnConfirm;
        private System.Windows.Forms.LabelEx btnCancel;
        private System.Windows.Forms.TitleEx UI01;
        private System.Windows.Forms.Label UI0101;
        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.PanelEx UI0201;
        private System.Windows.Forms.Label UI020101;
        private System.Windows.Forms.PanelEx UI0202;
        private System.Windows.Forms.Label UI020201;
        private System.Windows.Forms.DropDownEx UI020202;
        private System.Windows.Forms.Label UI020203;
        private System.Windows.Forms.Label UI020204;
        private System.Windows.Forms.LabelEx UI020205;
        private System.Windows.Forms.TextBoxMuiltEx UI020206;
        private System.Windows.Forms.NumericBoxEx UI020207;
        private System.Windows.Forms.NumericBoxEx UI020208;
        private System.Windows.Forms.DropDownEx UI020209;
        private System.Windows.Forms.Label UI020210;
        private System.Windows.Forms.LabelEx UI020211;
        private System.Windows.Forms.TrackBar UI020212;
        private System.Windows.Forms.PanelEx UI0203;
        private System.Windows.Forms.Label UI020301;
        private System.Windows.Forms.Label UI020302;
        private System.Windows.Forms.RadioEx UI020303;
        private System.Windows.Forms.RadioEx UI020304;
        private System.Windows.Forms.RadioEx UI020305;
        private System.Windows.Forms.RadioEx UI020306;
        private System.Windows.Forms.RadioEx UI020307;
        private System.Windows.Forms.NumericBoxEx UI020308;
        private System.Windows.Forms.Label UI020309;
        private System.Windows.Forms.RadioEx UI020310;
        private System.Windows.Forms.RadioEx UI020311;
        private System.Windows.Forms.RadioEx UI020312;
        private System.Windows.Forms.RadioEx UI020313;
        private System.Windows.Forms.NumericBoxEx UI020314;
        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.Label UI0301;
        private System.Windows.Forms.FlowLayoutPanel UI020315;
        private System.Windows.Forms.FlowLayoutPanel UI020316;
        private System.Windows.Forms.FlowLayoutPanel UI020102;
        private System.Windows.Forms.Label UI020103;
        private System.Windows.Forms.Panel UI04;
        private System.Windows.Forms.PanelEx UI020317;
        private System.Windows.Forms.Label UI02031702;
        private System.Windows.Forms.Label UI02031703;
        private System.Windows.Forms.Label UI02031701;
    }
}
