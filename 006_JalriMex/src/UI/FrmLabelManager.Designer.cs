namespace JalriMex.UI
{
    partial class FrmLabelManager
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
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0212 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0210 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0204 = new System.Windows.Forms.TextBoxEx();
            this.UI0205 = new System.Windows.Forms.LabelEx();
            this.UI0202 = new System.Windows.Forms.LabelEx();
            this.UI0201 = new System.Windows.Forms.LabelEx();
            this.UI0200 = new System.Windows.Forms.LabelEx();
            this.UI0206 = new System.Windows.Forms.TabControlEx();
            this.UI0207 = new System.Windows.Forms.LabelEx();
            this.UI0208 = new System.Windows.Forms.LabelEx();
            this.UI0211 = new System.Windows.Forms.Label();
            this.UI0209 = new System.Windows.Forms.Label();
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI0303 = new System.Windows.Forms.Label();
            this.UI0301 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0302 = new System.Windows.Forms.Panel();
            this.UI030204 = new System.Windows.Forms.LabelEx();
            this.Paginator = new System.Windows.Forms.Paginator();
            this.UI0101 = new System.Windows.Forms.Label();
            this.UI0102 = new System.Windows.Forms.Label();
            this.UI02.SuspendLayout();
            this.UI03.SuspendLayout();
            this.UI0302.SuspendLayout();
            this.UI0101.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(1240, 40);
            this.UI01.TabIndex = 0;
            this.UI01.TabStop = false;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI02.Controls.Add(this.UI0212);
            this.UI02.Controls.Add(this.UI0210);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0200);
            this.UI02.Controls.Add(this.UI0206);
            this.UI02.Controls.Add(this.UI0207);
            this.UI02.Controls.Add(this.UI0208);
            this.UI02.Controls.Add(this.UI0211);
            this.UI02.Controls.Add(this.UI0209);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI02.Location = new System.Drawing.Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1240, 101);
            this.UI02.TabIndex = 0;
            // 
            // UI0212
            // 
            this.UI0212.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.UI0212.Location = new System.Drawing.Point(80, 46);
            this.UI0212.Name = "UI0212";
            this.UI0212.Size = new System.Drawing.Size(1153, 25);
            this.UI0212.TabIndex = 0;
            // 
            // UI0210
            // 
            this.UI0210.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.UI0210.Location = new System.Drawing.Point(80, 76);
            this.UI0210.Name = "UI0210";
            this.UI0210.Size = new System.Drawing.Size(1153, 25);
            this.UI0210.TabIndex = 0;
            // 
            // UI0204
            // 
            this.UI0204.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0204.BackColor = System.Drawing.Color.White;
            this.UI0204.Button = false;
            this.UI0204.Empty = false;
            this.UI0204.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0204.Keyboard = false;
            this.UI0204.Location = new System.Drawing.Point(974, 6);
            this.UI0204.Name = "UI0204";
            this.UI0204.PasswordChar = '\0';
            this.UI0204.Prompt = "请输入标签名称";
            this.UI0204.ReadOnly = false;
            this.UI0204.Required = false;
            this.UI0204.Size = new System.Drawing.Size(190, 34);
            this.UI0204.TabIndex = 0;
            this.UI0204.Title = "";
            this.UI0204.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0204.TitleWidth = 0;
            this.UI0204.Value = "";
            // 
            // UI0205
            // 
            this.UI0205._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0205._Border = 0;
            this.UI0205._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0205._Radius = 10;
            this.UI0205.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0205.BackColor = System.Drawing.Color.Transparent;
            this.UI0205.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0205.ForeColor = System.Drawing.Color.White;
            this.UI0205.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0205.Location = new System.Drawing.Point(1160, 6);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new System.Drawing.Size(70, 34);
            this.UI0205.TabIndex = 0;
            this.UI0205.Text = "查询(S)";
            this.UI0205.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0205.Click += new System.EventHandler(this.UI0205_Click);
            // 
            // UI0202
            // 
            this.UI0202._BackColor = System.Drawing.Color.FromArgb(239, 77, 125);
            this.UI0202._Border = 0;
            this.UI0202._BorderColor = System.Drawing.Color.FromArgb(239, 77, 125);
            this.UI0202._Radius = 10;
            this.UI0202.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0202.BackColor = System.Drawing.Color.Transparent;
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.ForeColor = System.Drawing.Color.White;
            this.UI0202.Image = global::JalriMex.UI.Properties.Resources.btnDel;
            this.UI0202.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0202.Location = new System.Drawing.Point(864, 6);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new System.Drawing.Size(100, 34);
            this.UI0202.TabIndex = 0;
            this.UI0202.Text = "删除模板(D)";
            this.UI0202.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0202.Click += new System.EventHandler(this.UI0202_Click);
            // 
            // UI0201
            // 
            this.UI0201._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0201._Border = 0;
            this.UI0201._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0201._Radius = 10;
            this.UI0201.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0201.BackColor = System.Drawing.Color.Transparent;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.ForeColor = System.Drawing.Color.White;
            this.UI0201.Image = global::JalriMex.UI.Properties.Resources.btnEdit2;
            this.UI0201.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0201.Location = new System.Drawing.Point(644, 6);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(100, 34);
            this.UI0201.TabIndex = 0;
            this.UI0201.Text = "编辑模板(E)";
            this.UI0201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0201.Click += new System.EventHandler(this.UI0201_Click);
            // 
            // UI0200
            // 
            this.UI0200._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0200._Border = 0;
            this.UI0200._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0200._Radius = 10;
            this.UI0200.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0200.BackColor = System.Drawing.Color.Transparent;
            this.UI0200.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0200.ForeColor = System.Drawing.Color.White;
            this.UI0200.Image = global::JalriMex.UI.Properties.Resources.btnAdd;
            this.UI0200.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0200.Location = new System.Drawing.Point(534, 6);
            this.UI0200.Name = "UI0200";
            this.UI0200.Size = new System.Drawing.Size(100, 34);
            this.UI0200.TabIndex = 0;
            this.UI0200.Text = "新增模板(N)";
            this.UI0200.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0200.Click += new System.EventHandler(this.UI0200_Click);
            // 
            // UI0206
            // 
            this.UI0206.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI0206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0206.Location = new System.Drawing.Point(10, 6);
            this.UI0206.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.UI0206.Name = "UI0206";
            this.UI0206.Radius = 10;
            this.UI0206.Size = new System.Drawing.Size(212, 34);
            this.UI0206.Tab1 = "本地模板";
            this.UI0206.Tab2 = "";
            this.UI0206.Tab3 = "";
            this.UI0206.Tab4 = "模板市场";
            this.UI0206.TabIndex = 0;
            this.UI0206.TabStop = false;
            this.UI0206.Value = 1;
            this.UI0206.ValueChanged += new System.EventHandler(this.TabButtonEx_TabChanged);
            // 
            // UI0207
            // 
            this.UI0207._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0207._Border = 0;
            this.UI0207._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0207._Radius = 10;
            this.UI0207.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0207.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0207.ForeColor = System.Drawing.Color.White;
            this.UI0207.Image = global::JalriMex.UI.Properties.Resources.btnCopy;
            this.UI0207.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0207.Location = new System.Drawing.Point(754, 6);
            this.UI0207.Name = "UI0207";
            this.UI0207.Size = new System.Drawing.Size(100, 34);
            this.UI0207.TabIndex = 0;
            this.UI0207.Text = "复制模板(C)";
            this.UI0207.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0207.Click += new System.EventHandler(this.UI0207_Click);
            // 
            // UI0208
            // 
            this.UI0208._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0208._Border = 0;
            this.UI0208._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0208._Radius = 10;
            this.UI0208.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0208.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0208.ForeColor = System.Drawing.Color.White;
            this.UI0208.Image = global::JalriMex.UI.Properties.Resources.btnEdit2;
            this.UI0208.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0208.Location = new System.Drawing.Point(864, 6);
            this.UI0208.Name = "UI0208";
            this.UI0208.Size = new System.Drawing.Size(100, 34);
            this.UI0208.TabIndex = 0;
            this.UI0208.Text = "引用编辑(Y)";
            this.UI0208.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0208.Click += new System.EventHandler(this.UI0207_Click);
            // 
            // UI0211
            // 
            this.UI0211.AutoSize = true;
            this.UI0211.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0211.Location = new System.Drawing.Point(15, 50);
            this.UI0211.Name = "UI0211";
            this.UI0211.Size = new System.Drawing.Size(68, 17);
            this.UI0211.TabIndex = 0;
            this.UI0211.Text = "标签类型：";
            // 
            // UI0209
            // 
            this.UI0209.AutoSize = true;
            this.UI0209.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0209.Location = new System.Drawing.Point(15, 80);
            this.UI0209.Name = "UI0209";
            this.UI0209.Size = new System.Drawing.Size(44, 17);
            this.UI0209.TabIndex = 0;
            this.UI0209.Text = "宽度：";
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Controls.Add(this.UI0303);
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI03.Location = new System.Drawing.Point(0, 141);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(1240, 559);
            this.UI03.TabIndex = 0;
            // 
            // UI0303
            // 
            this.UI0303.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.UI0303.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI0303.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0303.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.UI0303.Image = global::JalriMex.UI.Properties.Resources.loadNotData;
            this.UI0303.Location = new System.Drawing.Point(560, 190);
            this.UI0303.Name = "UI0303";
            this.UI0303.Size = new System.Drawing.Size(120, 120);
            this.UI0303.TabIndex = 0;
            this.UI0303.Text = "暂无数据~";
            this.UI0303.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UI0301
            // 
            this.UI0301.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI0301.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0301.Location = new System.Drawing.Point(0, 0);
            this.UI0301.Name = "UI010301";
            this.UI0301.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.UI0301.Size = new System.Drawing.Size(1240, 515);
            this.UI0301.TabIndex = 0;
            // 
            // UI0302
            // 
            this.UI0302.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI0302.Controls.Add(this.UI030204);
            this.UI0302.Controls.Add(this.Paginator);
            this.UI0302.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI0302.Location = new System.Drawing.Point(0, 515);
            this.UI0302.Name = "UI010302";
            this.UI0302.Size = new System.Drawing.Size(1240, 44);
            this.UI0302.TabIndex = 0;
            // 
            // UI030204
            // 
            this.UI030204._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI030204._Border = 0;
            this.UI030204._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI030204._Radius = 10;
            this.UI030204.AccessibleName = "1020, 7";
            this.UI030204.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.UI030204.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI030204.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI030204.ForeColor = System.Drawing.Color.White;
            this.UI030204.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI030204.Location = new System.Drawing.Point(570, 0);
            this.UI030204.Name = "UI030204";
            this.UI030204.Size = new System.Drawing.Size(100, 34);
            this.UI030204.TabIndex = 0;
            this.UI030204.Text = "使用模板(Enter)";
            this.UI030204.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI030204.Visible = false;
            this.UI030204.Click += new System.EventHandler(this.BtnUse_Click);
            // 
            // Paginator
            // 
            this.Paginator.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Paginator.BackColor = System.Drawing.Color.Transparent;
            this.Paginator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Paginator.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Paginator.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.Paginator.Location = new System.Drawing.Point(690, 0);
            this.Paginator.Name = "Paginator";
            this.Paginator.Size = new System.Drawing.Size(550, 34);
            this.Paginator.TabIndex = 0;
            this.Paginator.TabStop = false;
            this.Paginator.PaginatorChanged += new System.EventHandler(this.Paginator_PaginatorChanged);
            // 
            // UI0101
            // 
            this.UI0101.BackColor = System.Drawing.Color.White;
            this.UI0101.Controls.Add(this.UI0102);
            this.UI0101.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI0101.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0101.Location = new System.Drawing.Point(0, 0);
            this.UI0101.Name = "UI0101";
            this.UI0101.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI0101.Size = new System.Drawing.Size(1240, 0);
            this.UI0101.TabIndex = 1;
            this.UI0101.Text = "商品模板管理";
            this.UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI0102
            // 
            this.UI0102.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.UI0102.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI0102.Location = new System.Drawing.Point(0, -1);
            this.UI0102.Name = "UI0102";
            this.UI0102.Size = new System.Drawing.Size(1240, 1);
            this.UI0102.TabIndex = 0;
            // 
            // FrmLabelManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(1240, 700);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI0101);
            this.MinimizeBox = false;
            this.Name = "FrmLabelManager";
            this.Text = "标签管理";
            this.Load += new System.EventHandler(this.FrmLabelManager_Load);
            this.UI02.ResumeLayout(false);
            this.UI02.PerformLayout();
            this.UI03.ResumeLayout(false);
            this.UI0302.ResumeLayout(false);
            this.UI0101.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.FlowLayoutPanel UI0301;
        private System.Windows.Forms.Panel UI0302;
        private System.Windows.Forms.Label UI0303;
        private System.Windows.Forms.Paginator Paginator;
        private System.Windows.Forms.LabelEx UI0200;
        private System.Windows.Forms.LabelEx UI0202;
        private System.Windows.Forms.LabelEx UI0201;
        private System.Windows.Forms.TextBoxEx UI0204;
        private System.Windows.Forms.LabelEx UI0205;
        private System.Windows.Forms.TabControlEx UI0206;
        private System.Windows.Forms.LabelEx UI0207;
        private System.Windows.Forms.LabelEx UI0208;
        private System.Windows.Forms.LabelEx UI030204;
        private System.Windows.Forms.TitleEx UI01;
        private System.Windows.Forms.FlowLayoutPanel UI0210;
        private System.Windows.Forms.Label UI0209;
        private System.Windows.Forms.Label UI0211;
        private System.Windows.Forms.FlowLayoutPanel UI0212;
        public System.Windows.Forms.Label UI0101;
        public System.Windows.Forms.Label UI0102;
    }
}
