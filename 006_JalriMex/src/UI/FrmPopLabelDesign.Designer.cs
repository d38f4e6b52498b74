namespace JalriMex.UI
{
    public partial class FrmPopLabelDesign
    {
        /// <summary>
        /// The controls that the other pieces declare, laid out as in the sibling designers: tool bar
        /// on top, components and item templates on the left, the ScalePanel canvas in the middle,
        /// property panels on the right.
        /// </summary>
        private void InitializeComponent()
        {
            UI01 = new System.Windows.Forms.Label();
            UI0101 = new System.Windows.Forms.LabelEx();
            UI0102 = new System.Windows.Forms.LabelEx();
            UI0103 = new System.Windows.Forms.LabelEx();
            UI0104 = new System.Windows.Forms.LabelEx();
            UI0107 = new System.Windows.Forms.LabelEx();
            UI0108 = new System.Windows.Forms.LabelEx();
            UI0100 = new System.Windows.Forms.Label();
            UI0200 = new System.Windows.Forms.Label();
            UI020001 = new System.Windows.Forms.Label();
            UI02 = new System.Windows.Forms.FlowLayoutPanel();
            UI0201 = new System.Windows.Forms.ButtonEx();
            UI0203 = new System.Windows.Forms.ButtonEx();
            UI020203 = new System.Windows.Forms.Label();
            UI0300 = new System.Windows.Forms.Label();
            UI030001 = new System.Windows.Forms.Label();
            UI030002 = new System.Windows.Forms.Label();
            UI030003 = new System.Windows.Forms.Label();
            UI03 = new System.Windows.Forms.FlowLayoutPanel();
            UI0301 = new System.Windows.Forms.Label();
            UI0302 = new System.Windows.Forms.Label();
            UI04 = new System.Windows.Forms.ScalePanel();
            UI0401 = new System.Windows.Forms.PercentageEx();
            UI0402 = new System.Windows.Forms.AlignSet();
            AlignLabel1 = new System.Windows.Forms.AlignLabel();
            UI0500 = new System.Windows.Forms.Label();
            UI05 = new System.Windows.Forms.FlowLayoutPanel();
            UI0503 = new System.Windows.Forms.FlowLayoutPanel();
            labelName = new System.Windows.Forms.TextBoxEx();
            labelSize = new System.Windows.Forms.DropDownEx();
            labelDirection = new System.Windows.Forms.DropDownEx();
            labelWidth = new System.Windows.Forms.NumericBoxEx();
            labelHeight = new System.Windows.Forms.NumericBoxEx();
            labelBackColor = new System.Windows.Forms.ColorPanel();
            labelNotPrint = new System.Windows.Forms.RadioBoxEx();
            labelTag = new System.Windows.Forms.DropDownEx();
            labelTagChild = new System.Windows.Forms.DropDownEx();
            labelMode = new System.Windows.Forms.DropDownEx();
            UI050301 = new System.Windows.Forms.Label();
            labelAppSize = new System.Windows.Forms.CheckListEx();
            UI0501 = new System.Windows.Forms.FlowLayoutPanel();
            UI050101 = new System.Windows.Forms.Label();
            lblName = new System.Windows.Forms.TextBoxEx();
            lblWidth = new System.Windows.Forms.NumericBoxEx();
            lblHeight = new System.Windows.Forms.NumericBoxEx();
            lblX = new System.Windows.Forms.NumericBoxEx();
            lblY = new System.Windows.Forms.NumericBoxEx();
            lblVideoType = new System.Windows.Forms.RadioBoxEx();
            UI050102 = new System.Windows.Forms.LocationEx();
            UI0502 = new System.Windows.Forms.FlowLayoutPanel();
            UI050201 = new System.Windows.Forms.Label();
            lblFontSize = new System.Windows.Forms.NumericBoxEx();
            lblFamilyName = new System.Windows.Forms.DropDownEx();
            lblBold = new System.Windows.Forms.FontStyleEx();
            lblAlignment = new System.Windows.Forms.TextAlignEx();
            lblForeColor = new System.Windows.Forms.ColorPanel();
            lblBackColor = new System.Windows.Forms.ColorPanel();
            lblResource = new System.Windows.Forms.ResourceEx();
            UI050221 = new System.Windows.Forms.DisplayIndexEx();
            lblNotPrint = new System.Windows.Forms.RadioBoxEx();
            UI0504 = new System.Windows.Forms.LabelEx();
            UI01.SuspendLayout();
            UI0200.SuspendLayout();
            UI02.SuspendLayout();
            UI0300.SuspendLayout();
            UI05.SuspendLayout();
            UI0503.SuspendLayout();
            UI0501.SuspendLayout();
            UI0502.SuspendLayout();
            SuspendLayout();
            // 
            // UI01
            // 
            UI01.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UI01.BackColor = System.Drawing.Color.White;
            UI01.Controls.Add(UI0101);
            UI01.Controls.Add(UI0102);
            UI01.Controls.Add(UI0103);
            UI01.Controls.Add(UI0104);
            UI01.Controls.Add(UI0107);
            UI01.Controls.Add(UI0108);
            UI01.Controls.Add(UI0100);
            UI01.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            UI01.Location = new System.Drawing.Point(0, 0);
            UI01.Name = "UI01";
            UI01.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            UI01.Size = new System.Drawing.Size(1366, 46);
            UI01.TabIndex = 0;
            UI01.Text = "海报模板设计";
            UI01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            UI0101.TabIndex = 0;
            UI0101.Text = "返回(Esc)";
            UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            UI0101.Click += Exit_Click;
            // 
            // UI0102
            // 
            UI0102._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0102._Border = 0;
            UI0102._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0102._Radius = 10;
            UI0102.BackColor = System.Drawing.Color.White;
            UI0102.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0102.ForeColor = System.Drawing.Color.White;
            UI0102.Image = Properties.Resources.btnCopy;
            UI0102.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0102.Location = new System.Drawing.Point(100, 7);
            UI0102.Name = "UI0102";
            UI0102.Size = new System.Drawing.Size(80, 32);
            UI0102.TabIndex = 0;
            UI0102.Text = "复制(P)";
            UI0102.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0102.Click += Copy_Click;
            // 
            // UI0103
            // 
            UI0103._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0103._Border = 0;
            UI0103._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0103._Radius = 10;
            UI0103.BackColor = System.Drawing.Color.White;
            UI0103.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0103.ForeColor = System.Drawing.Color.White;
            UI0103.Image = Properties.Resources.btnSave;
            UI0103.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0103.Location = new System.Drawing.Point(190, 7);
            UI0103.Name = "UI0103";
            UI0103.Size = new System.Drawing.Size(80, 32);
            UI0103.TabIndex = 0;
            UI0103.Text = "保存(S)";
            UI0103.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0103.Click += Save_Click;
            // 
            // UI0104
            // 
            UI0104._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0104._Border = 0;
            UI0104._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0104._Radius = 10;
            UI0104.BackColor = System.Drawing.Color.White;
            UI0104.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0104.ForeColor = System.Drawing.Color.White;
            UI0104.Image = Properties.Resources.btnPreview2;
            UI0104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0104.Location = new System.Drawing.Point(280, 7);
            UI0104.Name = "UI0104";
            UI0104.Size = new System.Drawing.Size(80, 32);
            UI0104.TabIndex = 0;
            UI0104.Text = "预览(W)";
            UI0104.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0104.Click += View_Click;
            // 
            // UI0107
            // 
            UI0107._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0107._Border = 0;
            UI0107._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0107._Radius = 10;
            UI0107.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0107.BackColor = System.Drawing.Color.White;
            UI0107.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0107.ForeColor = System.Drawing.Color.White;
            UI0107.Image = Properties.Resources.btnImport;
            UI0107.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0107.Location = new System.Drawing.Point(1186, 7);
            UI0107.Name = "UI0107";
            UI0107.Size = new System.Drawing.Size(80, 32);
            UI0107.TabIndex = 0;
            UI0107.Text = "导入(X)";
            UI0107.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0107.Click += Import_Click;
            // 
            // UI0108
            // 
            UI0108._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0108._Border = 0;
            UI0108._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0108._Radius = 10;
            UI0108.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0108.BackColor = System.Drawing.Color.White;
            UI0108.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0108.ForeColor = System.Drawing.Color.White;
            UI0108.Image = Properties.Resources.btnExport;
            UI0108.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0108.Location = new System.Drawing.Point(1276, 7);
            UI0108.Name = "UI0108";
            UI0108.Size = new System.Drawing.Size(80, 32);
            UI0108.TabIndex = 0;
            UI0108.Text = "导出(E)";
            UI0108.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0108.Click += Export_Click;
            // 
            // UI0100
            // 
            UI0100.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            UI0100.Dock = System.Windows.Forms.DockStyle.Bottom;
            UI0100.Location = new System.Drawing.Point(0, 45);
            UI0100.Name = "UI0100";
            UI0100.Size = new System.Drawing.Size(1366, 1);
            UI0100.TabIndex = 0;
            // 
            // UI0200
            // 
            UI0200.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            UI0200.Controls.Add(UI020001);
            UI0200.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            UI0200.Location = new System.Drawing.Point(0, 46);
            UI0200.Name = "UI0200";
            UI0200.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            UI0200.Size = new System.Drawing.Size(99, 44);
            UI0200.TabIndex = 0;
            UI0200.Text = "组件";
            UI0200.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI020001
            // 
            UI020001.AutoSize = true;
            UI020001.BackColor = System.Drawing.Color.Transparent;
            UI020001.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI020001.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            UI020001.Location = new System.Drawing.Point(42, 14);
            UI020001.Name = "UI020001";
            UI020001.Size = new System.Drawing.Size(56, 17);
            UI020001.TabIndex = 0;
            UI020001.Text = "拖拽添加";
            // 
            // UI02
            // 
            UI02.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            UI02.AutoScroll = true;
            UI02.BackColor = System.Drawing.Color.White;
            UI02.Controls.Add(UI0201);
            UI02.Controls.Add(UI0203);
            UI02.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI02.Location = new System.Drawing.Point(0, 90);
            UI02.Name = "UI02";
            UI02.Size = new System.Drawing.Size(99, 624);
            UI02.TabIndex = 0;
            // 
            // UI0201
            // 
            UI0201.FlatAppearance.BorderColor = System.Drawing.Color.White;
            UI0201.FlatAppearance.BorderSize = 0;
            UI0201.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            UI0201.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            UI0201.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            UI0201.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0201.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            UI0201.Image = Properties.Resources.btnPicture;
            UI0201.Location = new System.Drawing.Point(11, 11);
            UI0201.Margin = new System.Windows.Forms.Padding(11, 11, 11, 0);
            UI0201.Name = "UI0201";
            UI0201.Size = new System.Drawing.Size(76, 76);
            UI0201.TabIndex = 0;
            UI0201.Text = " 图片";
            UI0201.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            UI0201.UseVisualStyleBackColor = true;
            UI0201.MouseDown += Image_MouseDown;
            UI0201.MouseMove += MaskPanel_MouseMove;
            UI0201.MouseUp += MaskPanel_MouseUp;
            // 
            // UI0203
            // 
            UI0203.FlatAppearance.BorderColor = System.Drawing.Color.White;
            UI0203.FlatAppearance.BorderSize = 0;
            UI0203.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            UI0203.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            UI0203.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            UI0203.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            UI0203.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0203.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            UI0203.Image = Properties.Resources.btnTextBox;
            UI0203.Location = new System.Drawing.Point(11, 98);
            UI0203.Margin = new System.Windows.Forms.Padding(11, 11, 11, 0);
            UI0203.Name = "UI0203";
            UI0203.Size = new System.Drawing.Size(76, 76);
            UI0203.TabIndex = 0;
            UI0203.Text = " 文本";
            UI0203.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            UI0203.UseVisualStyleBackColor = true;
            UI0203.MouseDown += Text_MouseDown;
            UI0203.MouseMove += MaskPanel_MouseMove;
            UI0203.MouseUp += MaskPanel_MouseUp;
            // 
            // UI020203
            // 
            UI020203.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            UI020203.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            UI020203.Location = new System.Drawing.Point(99, 46);
            UI020203.Name = "UI020203";
            UI020203.Size = new System.Drawing.Size(1, 668);
            UI020203.TabIndex = 0;
            // 
            // UI0300
            // 
            UI0300.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            UI0300.Controls.Add(UI030001);
            UI0300.Controls.Add(UI030002);
            UI0300.Controls.Add(UI030003);
            UI0300.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            UI0300.Location = new System.Drawing.Point(100, 46);
            UI0300.Name = "UI0300";
            UI0300.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            UI0300.Size = new System.Drawing.Size(260, 44);
            UI0300.TabIndex = 0;
            UI0300.Text = "商品模板";
            UI0300.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI030001
            // 
            UI030001.AutoSize = true;
            UI030001.BackColor = System.Drawing.Color.Transparent;
            UI030001.ForeColor = System.Drawing.Color.FromArgb(52, 152, 219);
            UI030001.Location = new System.Drawing.Point(211, 14);
            UI030001.Name = "UI030001";
            UI030001.Size = new System.Drawing.Size(32, 17);
            UI030001.TabIndex = 0;
            UI030001.Text = "添加";
            UI030001.Click += UI030001_Click;
            // 
            // UI030002
            // 
            UI030002.AutoSize = true;
            UI030002.BackColor = System.Drawing.Color.Transparent;
            UI030002.ForeColor = System.Drawing.Color.FromArgb(52, 152, 219);
            UI030002.Location = new System.Drawing.Point(145, 14);
            UI030002.Name = "UI030002";
            UI030002.Size = new System.Drawing.Size(32, 17);
            UI030002.TabIndex = 0;
            UI030002.Text = "管理";
            UI030002.Click += UI030002_Click;
            // 
            // UI030003
            // 
            UI030003.AutoSize = true;
            UI030003.BackColor = System.Drawing.Color.Transparent;
            UI030003.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI030003.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            UI030003.Location = new System.Drawing.Point(74, 14);
            UI030003.Name = "UI030003";
            UI030003.Size = new System.Drawing.Size(56, 17);
            UI030003.TabIndex = 0;
            UI030003.Text = "拖拽添加";
            // 
            // UI03
            // 
            UI03.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            UI03.AutoScroll = true;
            UI03.BackColor = System.Drawing.Color.White;
            UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI03.Location = new System.Drawing.Point(100, 90);
            UI03.Name = "UI03";
            UI03.Size = new System.Drawing.Size(260, 590);
            UI03.TabIndex = 0;
            // 
            // UI0301
            // 
            UI0301.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            UI0301.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            UI0301.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            UI0301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0301.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            UI0301.Location = new System.Drawing.Point(100, 680);
            UI0301.Name = "UI0301";
            UI0301.Size = new System.Drawing.Size(130, 34);
            UI0301.TabIndex = 0;
            UI0301.Text = "上一页";
            UI0301.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            UI0301.Visible = false;
            UI0301.Click += UI0301_Click;
            // 
            // UI0302
            // 
            UI0302.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            UI0302.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            UI0302.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            UI0302.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0302.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            UI0302.Location = new System.Drawing.Point(230, 680);
            UI0302.Name = "UI0302";
            UI0302.Size = new System.Drawing.Size(130, 34);
            UI0302.TabIndex = 0;
            UI0302.Text = "下一页";
            UI0302.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            UI0302.Visible = false;
            UI0302.Click += UI0302_Click;
            // 
            // UI04
            // 
            UI04._mmtopixels = 4F;
            UI04._multiple = 1F;
            UI04._RuleColor = System.Drawing.Color.White;
            UI04.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            UI04.AutoScroll = true;
            UI04.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            UI04.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI04.Location = new System.Drawing.Point(361, 46);
            UI04.Name = "UI04";
            UI04.Size = new System.Drawing.Size(686, 668);
            UI04.TabIndex = 0;
            UI04.TickFrequency = 0;
            // 
            // UI0401
            // 
            UI0401.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            UI0401.BackColor = System.Drawing.Color.WhiteSmoke;
            UI0401.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            UI0401.Location = new System.Drawing.Point(385, 674);
            UI0401.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            UI0401.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            UI0401.Name = "UI0401";
            UI0401.Padding = new System.Windows.Forms.Padding(1);
            UI0401.Prompt = "视图";
            UI0401.Size = new System.Drawing.Size(200, 36);
            UI0401.TabIndex = 0;
            UI0401.TabStop = false;
            UI0401.ValueChanged += UI0402_ValueChanged;
            // 
            // UI0402
            // 
            UI0402.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0402.BackColor = System.Drawing.Color.Transparent;
            UI0402.Location = new System.Drawing.Point(966, 100);
            UI0402.Name = "UI0402";
            UI0402.Size = new System.Drawing.Size(33, 89);
            UI0402.TabIndex = 0;
            // 
            // AlignLabel1
            // 
            AlignLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            AlignLabel1.Location = new System.Drawing.Point(821, 188);
            AlignLabel1.Name = "AlignLabel1";
            AlignLabel1.Size = new System.Drawing.Size(145, 192);
            AlignLabel1.TabIndex = 0;
            AlignLabel1.Visible = false;
            // 
            // UI0500
            // 
            UI0500.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UI0500.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            UI0500.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            UI0500.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            UI0500.Location = new System.Drawing.Point(1056, 46);
            UI0500.Name = "UI0500";
            UI0500.Size = new System.Drawing.Size(310, 44);
            UI0500.TabIndex = 0;
            UI0500.Text = "页面设置";
            UI0500.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI05
            // 
            UI05.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            UI05.BackColor = System.Drawing.Color.White;
            UI05.Controls.Add(UI0503);
            UI05.Controls.Add(UI0501);
            UI05.Controls.Add(UI0502);
            UI05.Controls.Add(UI0504);
            UI05.Location = new System.Drawing.Point(1056, 90);
            UI05.Name = "UI05";
            UI05.Size = new System.Drawing.Size(310, 624);
            UI05.TabIndex = 0;
            // 
            // UI0503
            // 
            UI0503.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            UI0503.Controls.Add(labelName);
            UI0503.Controls.Add(labelSize);
            UI0503.Controls.Add(labelDirection);
            UI0503.Controls.Add(labelWidth);
            UI0503.Controls.Add(labelHeight);
            UI0503.Controls.Add(labelBackColor);
            UI0503.Controls.Add(labelNotPrint);
            UI0503.Controls.Add(labelTag);
            UI0503.Controls.Add(labelTagChild);
            UI0503.Controls.Add(labelMode);
            UI0503.Controls.Add(UI050301);
            UI0503.Controls.Add(labelAppSize);
            UI0503.Location = new System.Drawing.Point(0, 0);
            UI0503.Margin = new System.Windows.Forms.Padding(0);
            UI0503.Name = "UI0503";
            UI0503.Padding = new System.Windows.Forms.Padding(1);
            UI0503.SetFlowBreak(labelMode, true);
            UI0503.Size = new System.Drawing.Size(310, 503);
            UI0503.TabIndex = 0;
            // 
            // labelName
            // 
            labelName.BackColor = System.Drawing.Color.Transparent;
            labelName.Button = false;
            labelName.Empty = false;
            labelName.Keyboard = false;
            labelName.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            labelName.Name = "labelName";
            labelName.PasswordChar = '\0';
            labelName.Prompt = "请输入";
            labelName.ReadOnly = false;
            labelName.Required = false;
            labelName.Size = new System.Drawing.Size(300, 34);
            labelName.TabIndex = 0;
            labelName.Title = "模板名称";
            labelName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelName.TitleWidth = 80;
            labelName.Value = "";
            // 
            // labelSize
            // 
            labelSize.BackColor = System.Drawing.Color.Transparent;
            labelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            labelSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelSize.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            labelSize.Name = "labelSize";
            labelSize.Size = new System.Drawing.Size(220, 34);
            labelSize.TabIndex = 0;
            labelSize.Title = "海报尺寸";
            labelSize.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelSize.TitleWidth = 80;
            labelSize.Value = null;
            // 
            // labelDirection
            // 
            labelDirection.BackColor = System.Drawing.Color.Transparent;
            labelDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            labelDirection.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelDirection.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            labelDirection.Name = "labelDirection";
            labelDirection.Size = new System.Drawing.Size(220, 34);
            labelDirection.TabIndex = 0;
            labelDirection.Title = "方向";
            labelDirection.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelDirection.TitleWidth = 80;
            labelDirection.Value = null;
            // 
            // labelWidth
            // 
            labelWidth.BackColor = System.Drawing.Color.Transparent;
            labelWidth.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            labelWidth.Name = "labelWidth";
            labelWidth.Size = new System.Drawing.Size(220, 34);
            labelWidth.TabIndex = 0;
            labelWidth.Title = "宽度";
            labelWidth.TitleWidth = 80;
            labelWidth.Unit = "px";
            labelWidth.Value = 0M;
            // 
            // labelHeight
            // 
            labelHeight.BackColor = System.Drawing.Color.Transparent;
            labelHeight.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            labelHeight.Name = "labelHeight";
            labelHeight.Size = new System.Drawing.Size(220, 34);
            labelHeight.TabIndex = 0;
            labelHeight.Title = "高度";
            labelHeight.TitleWidth = 80;
            labelHeight.Unit = "px";
            labelHeight.Value = 0M;
            // 
            // labelBackColor
            // 
            labelBackColor.Back = System.Drawing.Color.White;
            labelBackColor.BackColor = System.Drawing.Color.Transparent;
            labelBackColor.Margin = new System.Windows.Forms.Padding(0, 0, 100, 10);
            labelBackColor.Name = "labelBackColor";
            labelBackColor.Size = new System.Drawing.Size(160, 34);
            labelBackColor.TabIndex = 0;
            labelBackColor.Title = "背景色";
            labelBackColor.TitleWidth = 80;
            labelBackColor.Value = System.Drawing.Color.Transparent;
            // 
            // labelNotPrint
            // 
            labelNotPrint.Checked = false;
            labelNotPrint.Code = null;
            labelNotPrint.Margin = new System.Windows.Forms.Padding(80, 0, 0, 10);
            labelNotPrint.Name = "labelNotPrint";
            labelNotPrint.Size = new System.Drawing.Size(140, 34);
            labelNotPrint.TabIndex = 0;
            labelNotPrint.Title = "";
            labelNotPrint.TitleWidth = 0;
            labelNotPrint.Value = "不打印背景色";
            // 
            // labelTag
            // 
            labelTag.BackColor = System.Drawing.Color.Transparent;
            labelTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            labelTag.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelTag.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            labelTag.Name = "labelTag";
            labelTag.Size = new System.Drawing.Size(220, 34);
            labelTag.TabIndex = 0;
            labelTag.Title = "海报主题";
            labelTag.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelTag.TitleWidth = 80;
            labelTag.Value = null;
            // 
            // labelTagChild
            // 
            labelTagChild.BackColor = System.Drawing.Color.Transparent;
            labelTagChild.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            labelTagChild.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelTagChild.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            labelTagChild.Name = "labelTagChild";
            labelTagChild.Size = new System.Drawing.Size(220, 34);
            labelTagChild.TabIndex = 0;
            labelTagChild.Title = "节日节气";
            labelTagChild.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelTagChild.TitleWidth = 80;
            labelTagChild.Value = null;
            labelTagChild.Visible = false;
            // 
            // labelMode
            // 
            labelMode.BackColor = System.Drawing.Color.Transparent;
            labelMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            labelMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelMode.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            labelMode.Name = "labelMode";
            labelMode.Size = new System.Drawing.Size(220, 34);
            labelMode.TabIndex = 0;
            labelMode.Title = "模式";
            labelMode.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelMode.TitleWidth = 80;
            labelMode.Value = null;
            // 
            // UI050301
            // 
            UI050301.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050301.Name = "UI050301";
            UI050301.Size = new System.Drawing.Size(80, 34);
            UI050301.TabIndex = 0;
            UI050301.Text = "适用尺寸";
            UI050301.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAppSize
            // 
            labelAppSize.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            labelAppSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            labelAppSize.ColumnWidth = 70;
            labelAppSize.Items.AddRange(new object[] { "A2", "A3", "A4", "A5", "A6", "A7" });
            labelAppSize.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            labelAppSize.MultiColumn = true;
            labelAppSize.Name = "labelAppSize";
            labelAppSize.Size = new System.Drawing.Size(215, 40);
            labelAppSize.TabIndex = 0;
            // 
            // UI0501
            // 
            UI0501.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            UI0501.Controls.Add(UI050101);
            UI0501.Controls.Add(lblName);
            UI0501.Controls.Add(lblWidth);
            UI0501.Controls.Add(lblHeight);
            UI0501.Controls.Add(lblX);
            UI0501.Controls.Add(lblY);
            UI0501.Controls.Add(lblVideoType);
            UI0501.Controls.Add(UI050102);
            UI0501.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            UI0501.Margin = new System.Windows.Forms.Padding(0);
            UI0501.Name = "UI0501";
            UI0501.Padding = new System.Windows.Forms.Padding(1);
            UI0501.Size = new System.Drawing.Size(310, 280);
            UI0501.TabIndex = 0;
            UI0501.Visible = false;
            // 
            // UI050101
            // 
            UI050101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            UI050101.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050101.Name = "UI050101";
            UI050101.Size = new System.Drawing.Size(218, 34);
            UI050101.TabIndex = 0;
            UI050101.Text = "尺寸位置";
            UI050101.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            lblName.BackColor = System.Drawing.Color.Transparent;
            lblName.Button = false;
            lblName.Empty = false;
            lblName.Enabled = false;
            lblName.Keyboard = false;
            lblName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblName.Name = "lblName";
            lblName.PasswordChar = '\0';
            lblName.Prompt = "请输入";
            lblName.ReadOnly = true;
            lblName.Required = false;
            lblName.Size = new System.Drawing.Size(299, 34);
            lblName.TabIndex = 0;
            lblName.Title = "模板名称";
            lblName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblName.TitleWidth = 80;
            lblName.Value = "";
            // 
            // lblWidth
            // 
            lblWidth.BackColor = System.Drawing.Color.Transparent;
            lblWidth.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblWidth.Name = "lblWidth";
            lblWidth.Size = new System.Drawing.Size(220, 34);
            lblWidth.TabIndex = 0;
            lblWidth.Title = "宽度";
            lblWidth.TitleWidth = 80;
            lblWidth.Unit = "px";
            lblWidth.Value = 0M;
            // 
            // lblHeight
            // 
            lblHeight.BackColor = System.Drawing.Color.Transparent;
            lblHeight.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblHeight.Name = "lblHeight";
            lblHeight.Size = new System.Drawing.Size(220, 34);
            lblHeight.TabIndex = 0;
            lblHeight.Title = "高度";
            lblHeight.TitleWidth = 80;
            lblHeight.Unit = "px";
            lblHeight.Value = 0M;
            // 
            // lblX
            // 
            lblX.BackColor = System.Drawing.Color.Transparent;
            lblX.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblX.Name = "lblX";
            lblX.Size = new System.Drawing.Size(220, 34);
            lblX.TabIndex = 0;
            lblX.Title = "X轴";
            lblX.TitleWidth = 80;
            lblX.Unit = "px";
            lblX.Value = 0M;
            // 
            // lblY
            // 
            lblY.BackColor = System.Drawing.Color.Transparent;
            lblY.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblY.Name = "lblY";
            lblY.Size = new System.Drawing.Size(220, 34);
            lblY.TabIndex = 0;
            lblY.Title = "Y轴";
            lblY.TitleWidth = 80;
            lblY.Unit = "px";
            lblY.Value = 0M;
            // 
            // lblVideoType
            // 
            lblVideoType.Checked = false;
            lblVideoType.Code = null;
            lblVideoType.Margin = new System.Windows.Forms.Padding(80, 0, 0, 10);
            lblVideoType.Name = "lblVideoType";
            lblVideoType.Size = new System.Drawing.Size(140, 34);
            lblVideoType.TabIndex = 0;
            lblVideoType.Title = "";
            lblVideoType.TitleWidth = 0;
            lblVideoType.Value = "商品视频";
            lblVideoType.Visible = false;
            lblVideoType.CheckedChanged += LblVideoType_CheckedChanged;
            // 
            // UI050102
            // 
            UI050102.BackColor = System.Drawing.Color.Transparent;
            UI050102.Margin = new System.Windows.Forms.Padding(5, 130, 0, 0);
            UI050102.Name = "UI050102";
            UI050102.Size = new System.Drawing.Size(80, 80);
            UI050102.TabIndex = 0;
            // 
            // UI0502
            // 
            UI0502.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            UI0502.Controls.Add(UI050201);
            UI0502.Controls.Add(lblFontSize);
            UI0502.Controls.Add(lblFamilyName);
            UI0502.Controls.Add(lblBold);
            UI0502.Controls.Add(lblAlignment);
            UI0502.Controls.Add(lblForeColor);
            UI0502.Controls.Add(lblBackColor);
            UI0502.Controls.Add(lblResource);
            UI0502.Controls.Add(UI050221);
            UI0502.Controls.Add(lblNotPrint);
            UI0502.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            UI0502.Name = "UI0502";
            UI0502.Padding = new System.Windows.Forms.Padding(1);
            UI0502.Size = new System.Drawing.Size(310, 304);
            UI0502.TabIndex = 0;
            UI0502.Visible = false;
            // 
            // UI050201
            // 
            UI050201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            UI050201.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050201.Name = "UI050201";
            UI050201.Size = new System.Drawing.Size(220, 34);
            UI050201.TabIndex = 0;
            UI050201.Text = "样式设置";
            UI050201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFontSize
            // 
            lblFontSize.BackColor = System.Drawing.Color.Transparent;
            lblFontSize.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblFontSize.Name = "lblFontSize";
            lblFontSize.Size = new System.Drawing.Size(220, 34);
            lblFontSize.TabIndex = 0;
            lblFontSize.Title = "字号";
            lblFontSize.TitleWidth = 80;
            lblFontSize.Unit = "px";
            lblFontSize.Value = 0M;
            // 
            // lblFamilyName
            // 
            lblFamilyName.BackColor = System.Drawing.Color.Transparent;
            lblFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            lblFamilyName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblFamilyName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblFamilyName.Name = "lblFamilyName";
            lblFamilyName.Size = new System.Drawing.Size(220, 34);
            lblFamilyName.TabIndex = 0;
            lblFamilyName.Title = "字体";
            lblFamilyName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblFamilyName.TitleWidth = 80;
            lblFamilyName.Value = null;
            // 
            // lblBold
            // 
            lblBold.BackColor = System.Drawing.Color.Gainsboro;
            lblBold.Margin = new System.Windows.Forms.Padding(15, 0, 10, 10);
            lblBold.Name = "lblBold";
            lblBold.Size = new System.Drawing.Size(98, 32);
            lblBold.TabIndex = 0;
            lblBold.Value = System.Drawing.FontStyle.Bold;
            // 
            // lblAlignment
            // 
            lblAlignment.BackColor = System.Drawing.Color.Transparent;
            lblAlignment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblAlignment.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblAlignment.Name = "lblAlignment";
            lblAlignment.Size = new System.Drawing.Size(97, 32);
            lblAlignment.TabIndex = 0;
            lblAlignment.Value = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblForeColor
            // 
            lblForeColor.Back = System.Drawing.Color.FromArgb(78, 79, 80);
            lblForeColor.BackColor = System.Drawing.Color.Transparent;
            lblForeColor.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblForeColor.Name = "lblForeColor";
            lblForeColor.Size = new System.Drawing.Size(140, 34);
            lblForeColor.TabIndex = 0;
            lblForeColor.Title = "颜色";
            lblForeColor.TitleWidth = 60;
            lblForeColor.Value = System.Drawing.Color.Transparent;
            // 
            // lblBackColor
            // 
            lblBackColor.Back = System.Drawing.Color.White;
            lblBackColor.BackColor = System.Drawing.Color.Transparent;
            lblBackColor.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblBackColor.Name = "lblBackColor";
            lblBackColor.Size = new System.Drawing.Size(140, 34);
            lblBackColor.TabIndex = 0;
            lblBackColor.Title = "背景色";
            lblBackColor.TitleWidth = 60;
            lblBackColor.Value = System.Drawing.Color.Transparent;
            // 
            // lblResource
            // 
            lblResource.BackColor = System.Drawing.Color.Transparent;
            lblResource.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblResource.Items = null;
            lblResource.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblResource.Name = "lblResource";
            lblResource.Size = new System.Drawing.Size(300, 34);
            lblResource.TabIndex = 0;
            lblResource.Title = "资源图片";
            lblResource.TitleWidth = 80;
            lblResource.Value = "";
            // 
            // UI050221
            // 
            UI050221.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            UI050221.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050221.Name = "UI050221";
            UI050221.Size = new System.Drawing.Size(300, 34);
            UI050221.TabIndex = 0;
            // 
            // lblNotPrint
            // 
            lblNotPrint.Checked = false;
            lblNotPrint.Code = null;
            lblNotPrint.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            lblNotPrint.Name = "lblNotPrint";
            lblNotPrint.Size = new System.Drawing.Size(106, 34);
            lblNotPrint.TabIndex = 0;
            lblNotPrint.Title = "";
            lblNotPrint.TitleWidth = 0;
            lblNotPrint.Value = "不打印";
            // 
            // UI0504
            // 
            UI0504._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0504._Border = 0;
            UI0504._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            UI0504._Radius = 10;
            UI0504.BackColor = System.Drawing.Color.White;
            UI0504.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI0504.ForeColor = System.Drawing.Color.White;
            UI0504.Image = Properties.Resources.btnEdit2;
            UI0504.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0504.Margin = new System.Windows.Forms.Padding(0);
            UI0504.Name = "UI0504";
            UI0504.Size = new System.Drawing.Size(130, 32);
            UI0504.TabIndex = 0;
            UI0504.Text = "编辑商品模板";
            UI0504.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            UI0504.Visible = false;
            UI0504.Click += UI0504_Click;
            // 
            // FrmPopLabelDesign
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ClientSize = new System.Drawing.Size(1366, 714);
            Controls.Add(AlignLabel1);
            Controls.Add(UI0402);
            Controls.Add(UI0401);
            Controls.Add(UI0301);
            Controls.Add(UI0302);
            Controls.Add(UI05);
            Controls.Add(UI0500);
            Controls.Add(UI04);
            Controls.Add(UI03);
            Controls.Add(UI0300);
            Controls.Add(UI020203);
            Controls.Add(UI02);
            Controls.Add(UI0200);
            Controls.Add(UI01);
            Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            KeyPreview = true;
            MinimizeBox = false;
            Name = "FrmPopLabelDesign";
            Text = "海报模板设计";
            Shown += FrmDesign_Shown;
            UI01.ResumeLayout(false);
            UI0200.ResumeLayout(false);
            UI0200.PerformLayout();
            UI02.ResumeLayout(false);
            UI0300.ResumeLayout(false);
            UI0300.PerformLayout();
            UI05.ResumeLayout(false);
            UI0503.ResumeLayout(false);
            UI0501.ResumeLayout(false);
            UI0502.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.Label UI050301;
    }
}
