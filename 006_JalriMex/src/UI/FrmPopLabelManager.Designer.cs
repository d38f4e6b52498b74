namespace JalriMex.UI
{
    partial class FrmPopLabelManager
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Label UI01;
        public System.Windows.Forms.Panel UI04;
        public System.Windows.Forms.Panel UI03;
        public System.Windows.Forms.FlowLayoutPanel UI0301;
        public System.Windows.Forms.Panel UI0302;
        public System.Windows.Forms.Label UI0303;
        public System.Windows.Forms.LabelEx UI030201;
        public System.Windows.Forms.LabelEx UI030202;
        public System.Windows.Forms.Label UI030203;
        public System.Windows.Forms.LabelEx UI0401;
        public System.Windows.Forms.LabelEx UI0405;
        public System.Windows.Forms.LabelEx UI0403;
        public System.Windows.Forms.LabelEx UI0402;
        public System.Windows.Forms.Label UI0102;
        public System.Windows.Forms.LabelEx UI0407;
        public System.Windows.Forms.TabControlEx UI0408;
        public System.Windows.Forms.LabelEx UI0409;
        public System.Windows.Forms.FlowLayoutPanel UI0201;
        public System.Windows.Forms.Label UI020101;
        public System.Windows.Forms.LabelEx UI0404;
        public System.Windows.Forms.Label UI020301;
        public System.Windows.Forms.FlowLayoutPanel UI0221;
        public System.Windows.Forms.TextBoxEx UI0406;
        public System.Windows.Forms.LabelEx UI0101;
        public System.Windows.Forms.FlowLayoutPanel UI0202;
        public System.Windows.Forms.Label UI020201;
        public System.Windows.Forms.Label UI020501;
        public System.Windows.Forms.FlowLayoutPanel UI0205;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            UI01 = new System.Windows.Forms.Label();
            UI0102 = new System.Windows.Forms.Label();
            UI0101 = new System.Windows.Forms.LabelEx();
            UI04 = new System.Windows.Forms.Panel();
            UI020501 = new System.Windows.Forms.Label();
            UI0205 = new System.Windows.Forms.FlowLayoutPanel();
            UI0202 = new System.Windows.Forms.FlowLayoutPanel();
            UI020201 = new System.Windows.Forms.Label();
            UI0406 = new System.Windows.Forms.TextBoxEx();
            UI0221 = new System.Windows.Forms.FlowLayoutPanel();
            UI020301 = new System.Windows.Forms.Label();
            UI0404 = new System.Windows.Forms.LabelEx();
            UI0201 = new System.Windows.Forms.FlowLayoutPanel();
            UI020101 = new System.Windows.Forms.Label();
            UI0407 = new System.Windows.Forms.LabelEx();
            UI0405 = new System.Windows.Forms.LabelEx();
            UI0402 = new System.Windows.Forms.LabelEx();
            UI0401 = new System.Windows.Forms.LabelEx();
            UI0408 = new System.Windows.Forms.TabControlEx();
            UI0403 = new System.Windows.Forms.LabelEx();
            UI0409 = new System.Windows.Forms.LabelEx();
            UI03 = new System.Windows.Forms.Panel();
            UI0303 = new System.Windows.Forms.Label();
            UI0301 = new System.Windows.Forms.FlowLayoutPanel();
            UI0302 = new System.Windows.Forms.Panel();
            UI030203 = new System.Windows.Forms.Label();
            UI030201 = new System.Windows.Forms.LabelEx();
            UI030202 = new System.Windows.Forms.LabelEx();
            UI01.SuspendLayout();
            UI04.SuspendLayout();
            UI03.SuspendLayout();
            UI0302.SuspendLayout();
            SuspendLayout();
            // 
            // UI01
            // 
            UI01.BackColor = System.Drawing.Color.White;
            UI01.Controls.Add(UI0102);
            UI01.Controls.Add(UI0101);
            UI01.Dock = System.Windows.Forms.DockStyle.Top;
            UI01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            UI01.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            UI01.Location = new System.Drawing.Point(0, 0);
            UI01.Name = "UI01";
            UI01.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            UI01.Size = new System.Drawing.Size(1240, 47);
            UI01.TabIndex = 0;
            UI01.Text = "模板中心";
            UI01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI0102
            // 
            UI0102.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            UI0102.Dock = System.Windows.Forms.DockStyle.Bottom;
            UI0102.Location = new System.Drawing.Point(0, 46);
            UI0102.Name = "UI0102";
            UI0102.Size = new System.Drawing.Size(1240, 1);
            UI0102.TabIndex = 0;
            // 
            // UI0101
            // 
            UI0101._BackColor = System.Drawing.Color.Transparent;
            UI0101._Border = 1;
            UI0101._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0101._Radius = 10;
            UI0101.BackColor = System.Drawing.Color.White;
            UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0101.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0101.Location = new System.Drawing.Point(10, 7);
            UI0101.Name = "UI0101";
            UI0101.Size = new System.Drawing.Size(80, 32);
            UI0101.TabIndex = 1;
            UI0101.Text = "返回(Esc)";
            UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            UI0101.Click += UI0101_Click;
            // 
            // UI04
            // 
            UI04.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            UI04.Controls.Add(UI020501);
            UI04.Controls.Add(UI0205);
            UI04.Controls.Add(UI0202);
            UI04.Controls.Add(UI020201);
            UI04.Controls.Add(UI0406);
            UI04.Controls.Add(UI0221);
            UI04.Controls.Add(UI020301);
            UI04.Controls.Add(UI0404);
            UI04.Controls.Add(UI0201);
            UI04.Controls.Add(UI020101);
            UI04.Controls.Add(UI0407);
            UI04.Controls.Add(UI0405);
            UI04.Controls.Add(UI0402);
            UI04.Controls.Add(UI0401);
            UI04.Controls.Add(UI0408);
            UI04.Controls.Add(UI0403);
            UI04.Controls.Add(UI0409);
            UI04.Dock = System.Windows.Forms.DockStyle.Top;
            UI04.Location = new System.Drawing.Point(0, 47);
            UI04.Name = "UI04";
            UI04.Size = new System.Drawing.Size(1240, 157);
            UI04.TabIndex = 0;
            // 
            // UI020501
            // 
            UI020501.AutoSize = true;
            UI020501.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI020501.Location = new System.Drawing.Point(15, 104);
            UI020501.Name = "UI020501";
            UI020501.Size = new System.Drawing.Size(68, 17);
            UI020501.TabIndex = 5;
            UI020501.Text = "打印方向：";
            // 
            // UI0205
            // 
            UI0205.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UI0205.Location = new System.Drawing.Point(85, 100);
            UI0205.Name = "UI0205";
            UI0205.Size = new System.Drawing.Size(1150, 25);
            UI0205.TabIndex = 4;
            // 
            // UI0202
            // 
            UI0202.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UI0202.Location = new System.Drawing.Point(85, 74);
            UI0202.Name = "UI0202";
            UI0202.Size = new System.Drawing.Size(1150, 25);
            UI0202.TabIndex = 1;
            // 
            // UI020201
            // 
            UI020201.AutoSize = true;
            UI020201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI020201.Location = new System.Drawing.Point(15, 78);
            UI020201.Name = "UI020201";
            UI020201.Size = new System.Drawing.Size(68, 17);
            UI020201.TabIndex = 2;
            UI020201.Text = "海报尺寸：";
            // 
            // UI0406
            // 
            UI0406.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0406.BackColor = System.Drawing.Color.White;
            UI0406.Button = false;
            UI0406.Empty = false;
            UI0406.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0406.Keyboard = false;
            UI0406.Location = new System.Drawing.Point(974, 6);
            UI0406.Name = "UI0406";
            UI0406.PasswordChar = '\0';
            UI0406.Prompt = "请输入模板名称/ID";
            UI0406.ReadOnly = false;
            UI0406.Required = false;
            UI0406.Size = new System.Drawing.Size(190, 34);
            UI0406.TabIndex = 0;
            UI0406.Title = "";
            UI0406.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0406.TitleWidth = 0;
            UI0406.Value = "";
            // 
            // UI0221
            // 
            UI0221.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UI0221.Location = new System.Drawing.Point(85, 127);
            UI0221.Name = "UI0203";
            UI0221.Size = new System.Drawing.Size(1150, 25);
            UI0221.TabIndex = 0;
            // 
            // UI020301
            // 
            UI020301.AutoSize = true;
            UI020301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI020301.Location = new System.Drawing.Point(15, 131);
            UI020301.Name = "UI020301";
            UI020301.Size = new System.Drawing.Size(68, 17);
            UI020301.TabIndex = 0;
            UI020301.Text = "海报主题：";
            // 
            // UI0404
            // 
            UI0404._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0404._Border = 0;
            UI0404._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0404._Radius = 10;
            UI0404.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0404.BackColor = System.Drawing.Color.Transparent;
            UI0404.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0404.ForeColor = System.Drawing.Color.White;
            UI0404.Image = Properties.Resources.btnMgr;
            UI0404.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0404.Location = new System.Drawing.Point(754, 6);
            UI0404.Name = "UI0404";
            UI0404.Size = new System.Drawing.Size(100, 34);
            UI0404.TabIndex = 0;
            UI0404.Text = "商品模板(M)";
            UI0404.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0404.Click += UI0404_Click;
            // 
            // UI0201
            // 
            UI0201.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UI0201.Location = new System.Drawing.Point(85, 46);
            UI0201.Name = "UI0201";
            UI0201.Size = new System.Drawing.Size(1150, 25);
            UI0201.TabIndex = 0;
            // 
            // UI020101
            // 
            UI020101.AutoSize = true;
            UI020101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI020101.Location = new System.Drawing.Point(15, 50);
            UI020101.Name = "UI020101";
            UI020101.Size = new System.Drawing.Size(68, 17);
            UI020101.TabIndex = 0;
            UI020101.Text = "商品数量：";
            // 
            // UI0407
            // 
            UI0407._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0407._Border = 0;
            UI0407._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0407._Radius = 10;
            UI0407.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0407.BackColor = System.Drawing.Color.Transparent;
            UI0407.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0407.ForeColor = System.Drawing.Color.White;
            UI0407.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0407.Location = new System.Drawing.Point(1160, 6);
            UI0407.Name = "UI0407";
            UI0407.Size = new System.Drawing.Size(70, 34);
            UI0407.TabIndex = 0;
            UI0407.Text = "查询(S)";
            UI0407.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            UI0407.Click += UI0407_Click;
            // 
            // UI0405
            // 
            UI0405._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0405._Border = 0;
            UI0405._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0405._Radius = 10;
            UI0405.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0405.BackColor = System.Drawing.Color.Transparent;
            UI0405.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0405.ForeColor = System.Drawing.Color.White;
            UI0405.Image = Properties.Resources.btnPaper;
            UI0405.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0405.Location = new System.Drawing.Point(864, 6);
            UI0405.Name = "UI0405";
            UI0405.Size = new System.Drawing.Size(100, 34);
            UI0405.TabIndex = 0;
            UI0405.Text = "资源管理(R)";
            UI0405.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0405.Click += UI0405_Click;
            // 
            // UI0402
            // 
            UI0402._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0402._Border = 0;
            UI0402._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0402._Radius = 10;
            UI0402.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0402.BackColor = System.Drawing.Color.Transparent;
            UI0402.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0402.ForeColor = System.Drawing.Color.White;
            UI0402.Image = Properties.Resources.btnEdit2;
            UI0402.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0402.Location = new System.Drawing.Point(534, 6);
            UI0402.Name = "UI0402";
            UI0402.Size = new System.Drawing.Size(100, 34);
            UI0402.TabIndex = 0;
            UI0402.Text = "编辑模板(E)";
            UI0402.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0402.Click += UI0402_Click;
            // 
            // UI0401
            // 
            UI0401._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0401._Border = 0;
            UI0401._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0401._Radius = 10;
            UI0401.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0401.BackColor = System.Drawing.Color.Transparent;
            UI0401.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0401.ForeColor = System.Drawing.Color.White;
            UI0401.Image = Properties.Resources.btnAdd;
            UI0401.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0401.Location = new System.Drawing.Point(424, 6);
            UI0401.Name = "UI0401";
            UI0401.Size = new System.Drawing.Size(100, 34);
            UI0401.TabIndex = 0;
            UI0401.Text = "新增模板(N)";
            UI0401.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0401.Click += UI0401_Click;
            // 
            // UI0408
            // 
            UI0408.BackColor = System.Drawing.Color.Transparent;
            UI0408.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0408.Location = new System.Drawing.Point(10, 6);
            UI0408.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            UI0408.Name = "UI0408";
            UI0408.Radius = 10;
            UI0408.Size = new System.Drawing.Size(212, 34);
            UI0408.Tab1 = "企业模板";
            UI0408.Tab2 = "";
            UI0408.Tab3 = "";
            UI0408.Tab4 = "模板市场";
            UI0408.TabIndex = 0;
            UI0408.Value = 1;
            UI0408.ValueChanged += UI0408_TabChanged;
            // 
            // UI0403
            // 
            UI0403._BackColor = System.Drawing.Color.FromArgb(239, 77, 125);
            UI0403._Border = 0;
            UI0403._BorderColor = System.Drawing.Color.FromArgb(239, 77, 125);
            UI0403._Radius = 10;
            UI0403.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0403.BackColor = System.Drawing.Color.Transparent;
            UI0403.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0403.ForeColor = System.Drawing.Color.White;
            UI0403.Image = Properties.Resources.btnDel;
            UI0403.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0403.Location = new System.Drawing.Point(644, 6);
            UI0403.Name = "UI0403";
            UI0403.Size = new System.Drawing.Size(100, 34);
            UI0403.TabIndex = 0;
            UI0403.Text = "删除模板(D)";
            UI0403.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0403.Click += UI0403_Click;
            // 
            // UI0409
            // 
            UI0409._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0409._Border = 0;
            UI0409._BorderColor = System.Drawing.Color.Transparent;
            UI0409._Radius = 10;
            UI0409.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0409.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0409.ForeColor = System.Drawing.Color.White;
            UI0409.Image = Properties.Resources.btnEdit2;
            UI0409.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0409.Location = new System.Drawing.Point(644, 6);
            UI0409.Name = "UI0409";
            UI0409.Size = new System.Drawing.Size(100, 34);
            UI0409.TabIndex = 0;
            UI0409.Text = "引用编辑(Y)";
            UI0409.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0409.Click += UI0409_Click;
            // 
            // UI03
            // 
            UI03.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            UI03.Controls.Add(UI0303);
            UI03.Controls.Add(UI0301);
            UI03.Controls.Add(UI0302);
            UI03.Dock = System.Windows.Forms.DockStyle.Fill;
            UI03.Location = new System.Drawing.Point(0, 204);
            UI03.Name = "UI03";
            UI03.Size = new System.Drawing.Size(1240, 496);
            UI03.TabIndex = 0;
            // 
            // UI0303
            // 
            UI0303.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UI0303.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0303.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            UI0303.Image = Properties.Resources.loadNotData;
            UI0303.Location = new System.Drawing.Point(560, 150);
            UI0303.Name = "UI0303";
            UI0303.Size = new System.Drawing.Size(120, 120);
            UI0303.TabIndex = 0;
            UI0303.Text = "暂无数据~";
            UI0303.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UI0301
            // 
            UI0301.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            UI0301.Dock = System.Windows.Forms.DockStyle.Fill;
            UI0301.Location = new System.Drawing.Point(0, 0);
            UI0301.Name = "UI0301";
            UI0301.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            UI0301.Size = new System.Drawing.Size(1240, 450);
            UI0301.TabIndex = 0;
            // 
            // UI0302
            // 
            UI0302.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            UI0302.Controls.Add(UI030203);
            UI0302.Controls.Add(UI030201);
            UI0302.Controls.Add(UI030202);
            UI0302.Dock = System.Windows.Forms.DockStyle.Bottom;
            UI0302.Location = new System.Drawing.Point(0, 450);
            UI0302.Name = "UI0302";
            UI0302.Size = new System.Drawing.Size(1240, 46);
            UI0302.TabIndex = 0;
            // 
            // UI030203
            // 
            UI030203.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            UI030203.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            UI030203.Location = new System.Drawing.Point(820, 0);
            UI030203.Name = "UI030203";
            UI030203.Size = new System.Drawing.Size(208, 36);
            UI030203.TabIndex = 0;
            UI030203.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI030201
            // 
            UI030201._BackColor = System.Drawing.Color.Gainsboro;
            UI030201._Border = 0;
            UI030201._BorderColor = System.Drawing.Color.Gainsboro;
            UI030201._Radius = 10;
            UI030201.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            UI030201.BackColor = System.Drawing.Color.Transparent;
            UI030201.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            UI030201.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            UI030201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI030201.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            UI030201.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI030201.Location = new System.Drawing.Point(1040, 0);
            UI030201.Name = "UI030201";
            UI030201.Size = new System.Drawing.Size(90, 36);
            UI030201.TabIndex = 0;
            UI030201.Text = "上一页";
            UI030201.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            UI030201.Click += UI030201_Click;
            // 
            // UI030202
            // 
            UI030202._BackColor = System.Drawing.Color.Gainsboro;
            UI030202._Border = 0;
            UI030202._BorderColor = System.Drawing.Color.Gainsboro;
            UI030202._Radius = 10;
            UI030202.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            UI030202.BackColor = System.Drawing.Color.Transparent;
            UI030202.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            UI030202.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            UI030202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI030202.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            UI030202.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI030202.Location = new System.Drawing.Point(1140, 0);
            UI030202.Name = "UI030202";
            UI030202.Size = new System.Drawing.Size(90, 36);
            UI030202.TabIndex = 0;
            UI030202.Text = "下一页";
            UI030202.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            UI030202.Click += UI030202_Click;
            // 
            // FrmPopLabelManager
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ClientSize = new System.Drawing.Size(1240, 700);
            ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            Controls.Add(UI03);
            Controls.Add(UI04);
            Controls.Add(UI01);
            Name = "FrmPopLabelManager";
            Text = "模板中心";
            Load += FrmPopLabelManager_Load;
            UI01.ResumeLayout(false);
            UI04.ResumeLayout(false);
            UI04.PerformLayout();
            UI03.ResumeLayout(false);
            UI0302.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
    }
}
