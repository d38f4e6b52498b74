#pragma warning disable CS1591

namespace JalriMex.UI
{
    partial class FrmPriceLabelDesign
    {
        private void InitializeComponent()
        {
            this.UI04 = new System.Windows.Forms.ScalePanel();
            this.UI0401 = new System.Windows.Forms.PercentageEx();
            this.UI01 = new System.Windows.Forms.Label();
            this.UI0101 = new System.Windows.Forms.LabelEx();
            this.UI0107 = new System.Windows.Forms.LabelEx();
            this.UI0103 = new System.Windows.Forms.LabelEx();
            this.UI0102 = new System.Windows.Forms.LabelEx();
            this.UI0108 = new System.Windows.Forms.LabelEx();
            this.UI0104 = new System.Windows.Forms.LabelEx();
            this.UI0100 = new System.Windows.Forms.Label();
            this.UI03 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0500 = new System.Windows.Forms.Label();
            this.UI0300 = new System.Windows.Forms.Label();
            this.UI030001 = new System.Windows.Forms.Label();
            this.UI030002 = new System.Windows.Forms.Label();
            this.UI030003 = new System.Windows.Forms.Label();
            this.UI0200 = new System.Windows.Forms.Label();
            this.UI020001 = new System.Windows.Forms.Label();
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0201 = new System.Windows.Forms.ButtonEx();
            this.UI0202 = new System.Windows.Forms.ButtonEx();
            this.UI0203 = new System.Windows.Forms.ButtonEx();
            this.UI0204 = new System.Windows.Forms.ButtonEx();
            this.UI020203 = new System.Windows.Forms.Label();
            this.UI05 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0503 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelName = new System.Windows.Forms.TextBoxEx();
            this.labelWidth = new System.Windows.Forms.NumericBoxEx();
            this.labelHeight = new System.Windows.Forms.NumericBoxEx();
            this.labelBackColor = new System.Windows.Forms.ColorPanel();
            this.labelTag = new System.Windows.Forms.RadioButtonGroup();
            this.labelTagChild = new System.Windows.Forms.DropDownEx();
            this.labelMode = new System.Windows.Forms.DropDownEx();
            this.UI0501 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI050101 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.TextBoxEx();
            this.lblWidth = new System.Windows.Forms.NumericBoxEx();
            this.lblHeight = new System.Windows.Forms.NumericBoxEx();
            this.lblX = new System.Windows.Forms.NumericBoxEx();
            this.lblY = new System.Windows.Forms.NumericBoxEx();
            this.lblVideoType = new System.Windows.Forms.RadioBoxEx();
            this.UI050102 = new System.Windows.Forms.LocationEx();
            this.UI0502 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI050201 = new System.Windows.Forms.Label();
            this.lblFontSize = new System.Windows.Forms.NumericBoxEx();
            this.lblFamilyName = new System.Windows.Forms.DropDownEx();
            this.lblBold = new System.Windows.Forms.FontStyleEx();
            this.lblAlignment = new System.Windows.Forms.TextAlignEx();
            this.lblForeColor = new System.Windows.Forms.ColorPanel();
            this.lblBackColor = new System.Windows.Forms.ColorPanel();
            this.lblResource = new System.Windows.Forms.ResourceEx();
            this.UI0504 = new System.Windows.Forms.LabelEx();
            this.UI0402 = new System.Windows.Forms.DelSet();
            this.UI0301 = new System.Windows.Forms.Label();
            this.UI0302 = new System.Windows.Forms.Label();
            this.UI01.SuspendLayout();
            this.UI0300.SuspendLayout();
            this.UI0200.SuspendLayout();
            this.UI02.SuspendLayout();
            this.UI05.SuspendLayout();
            this.UI0503.SuspendLayout();
            this.UI0501.SuspendLayout();
            this.UI0502.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI04
            // 
            this.UI04._mmtopixels = 1F;
            this.UI04._multiple = 1F;
            this.UI04._RuleColor = System.Drawing.Color.White;
            this.UI04.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.UI04.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI04.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI04.Location = new System.Drawing.Point(361, 46);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(686, 668);
            this.UI04.TabIndex = 0;
            // 
            // UI0401
            // 
            this.UI0401.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0401.BackColor = System.Drawing.Color.WhiteSmoke;
            this.UI0401.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UI0401.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.UI0401.Location = new System.Drawing.Point(385, 674);
            this.UI0401.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.UI0401.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.UI0401.Name = "UI0401";
            this.UI0401.Padding = new System.Windows.Forms.Padding(1);
            this.UI0401.Prompt = "视图";
            this.UI0401.Size = new System.Drawing.Size(200, 36);
            this.UI0401.TabIndex = 0;
            this.UI0401.TabStop = false;
            this.UI0401.ValueChanged += new System.EventHandler(this.UI0402_ValueChanged);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Controls.Add(this.UI0107);
            this.UI01.Controls.Add(this.UI0103);
            this.UI01.Controls.Add(this.UI0102);
            this.UI01.Controls.Add(this.UI0108);
            this.UI01.Controls.Add(this.UI0104);
            this.UI01.Controls.Add(this.UI0100);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI01.Size = new System.Drawing.Size(1366, 46);
            this.UI01.TabIndex = 0;
            this.UI01.Text = "价签模板设计";
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI0101
            // 
            this.UI0101._BackColor = System.Drawing.Color.Transparent;
            this.UI0101._Border = 1;
            this.UI0101._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0101._Radius = 10;
            this.UI0101.BackColor = System.Drawing.Color.White;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0101.Location = new System.Drawing.Point(10, 7);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(80, 32);
            this.UI0101.TabIndex = 0;
            this.UI0101.Text = "返回(Esc)";
            this.UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0101.Click += new System.EventHandler(this.Exit_Click);
            // 
            // UI0107
            // 
            this.UI0107._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0107._Border = 0;
            this.UI0107._BorderColor = System.Drawing.Color.Transparent;
            this.UI0107._Radius = 10;
            this.UI0107.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0107.BackColor = System.Drawing.Color.White;
            this.UI0107.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0107.ForeColor = System.Drawing.Color.White;
            this.UI0107.Image = global::JalriMex.UI.Properties.Resources.btnImport;
            this.UI0107.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0107.Location = new System.Drawing.Point(1186, 7);
            this.UI0107.Name = "btnImport";
            this.UI0107.Size = new System.Drawing.Size(80, 32);
            this.UI0107.TabIndex = 0;
            this.UI0107.Text = "导入(G)";
            this.UI0107.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0107.Click += new System.EventHandler(this.Import_Click);
            // 
            // UI0103
            // 
            this.UI0103._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0103._Border = 0;
            this.UI0103._BorderColor = System.Drawing.Color.Transparent;
            this.UI0103._Radius = 10;
            this.UI0103.BackColor = System.Drawing.Color.White;
            this.UI0103.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0103.ForeColor = System.Drawing.Color.White;
            this.UI0103.Image = global::JalriMex.UI.Properties.Resources.btnSave;
            this.UI0103.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0103.Location = new System.Drawing.Point(190, 7);
            this.UI0103.Name = "btnSave";
            this.UI0103.Size = new System.Drawing.Size(80, 32);
            this.UI0103.TabIndex = 0;
            this.UI0103.Text = "保存(S)";
            this.UI0103.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0103.Click += new System.EventHandler(this.Save_Click);
            // 
            // UI0102
            // 
            this.UI0102._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0102._Border = 0;
            this.UI0102._BorderColor = System.Drawing.Color.Transparent;
            this.UI0102._Radius = 10;
            this.UI0102.BackColor = System.Drawing.Color.White;
            this.UI0102.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0102.ForeColor = System.Drawing.Color.White;
            this.UI0102.Image = global::JalriMex.UI.Properties.Resources.btnCopy;
            this.UI0102.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0102.Location = new System.Drawing.Point(100, 7);
            this.UI0102.Name = "btnCopy";
            this.UI0102.Size = new System.Drawing.Size(80, 32);
            this.UI0102.TabIndex = 0;
            this.UI0102.Text = "复制(P)";
            this.UI0102.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0102.Click += new System.EventHandler(this.Copy_Click);
            // 
            // UI0108
            // 
            this.UI0108._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0108._Border = 0;
            this.UI0108._BorderColor = System.Drawing.Color.Transparent;
            this.UI0108._Radius = 10;
            this.UI0108.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0108.BackColor = System.Drawing.Color.White;
            this.UI0108.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0108.ForeColor = System.Drawing.Color.White;
            this.UI0108.Image = global::JalriMex.UI.Properties.Resources.btnExport;
            this.UI0108.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0108.Location = new System.Drawing.Point(1276, 7);
            this.UI0108.Name = "btnExport";
            this.UI0108.Size = new System.Drawing.Size(80, 32);
            this.UI0108.TabIndex = 0;
            this.UI0108.Text = "导出(E)";
            this.UI0108.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0108.Click += new System.EventHandler(this.Export_Click);
            // 
            // UI0104
            // 
            this.UI0104._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0104._Border = 0;
            this.UI0104._BorderColor = System.Drawing.Color.Transparent;
            this.UI0104._Radius = 10;
            this.UI0104.BackColor = System.Drawing.Color.White;
            this.UI0104.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0104.ForeColor = System.Drawing.Color.White;
            this.UI0104.Image = global::JalriMex.UI.Properties.Resources.btnPreview2;
            this.UI0104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0104.Location = new System.Drawing.Point(280, 7);
            this.UI0104.Name = "btnView";
            this.UI0104.Size = new System.Drawing.Size(80, 32);
            this.UI0104.TabIndex = 0;
            this.UI0104.Text = "预览(W)";
            this.UI0104.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0104.Click += new System.EventHandler(this.View_Click);
            // 
            // UI0100
            // 
            this.UI0100.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.UI0100.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI0100.Location = new System.Drawing.Point(0, 45);
            this.UI0100.Name = "UI0100";
            this.UI0100.Size = new System.Drawing.Size(1366, 1);
            this.UI0100.TabIndex = 0;
            // 
            // UI03
            // 
            this.UI03.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.UI03.AutoScroll = true;
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.Location = new System.Drawing.Point(100, 90);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(260, 590);
            this.UI03.TabIndex = 0;
            // 
            // UI0500
            // 
            this.UI0500.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0500.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.UI0500.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI0500.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0500.Location = new System.Drawing.Point(1056, 46);
            this.UI0500.Name = "UI0500";
            this.UI0500.Size = new System.Drawing.Size(310, 44);
            this.UI0500.TabIndex = 0;
            this.UI0500.Text = "页面设置";
            this.UI0500.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0300
            // 
            this.UI0300.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.UI0300.Controls.Add(this.UI030001);
            this.UI0300.Controls.Add(this.UI030002);
            this.UI0300.Controls.Add(this.UI030003);
            this.UI0300.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0300.Location = new System.Drawing.Point(100, 46);
            this.UI0300.Name = "UI0300";
            this.UI0300.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.UI0300.Size = new System.Drawing.Size(260, 44);
            this.UI0300.TabIndex = 0;
            this.UI0300.Text = "商品模板";
            this.UI0300.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI030001
            // 
            this.UI030001.AutoSize = true;
            this.UI030001.BackColor = System.Drawing.Color.Transparent;
            this.UI030001.ForeColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.UI030001.Location = new System.Drawing.Point(211, 14);
            this.UI030001.Name = "UI030001";
            this.UI030001.Size = new System.Drawing.Size(32, 17);
            this.UI030001.TabIndex = 0;
            this.UI030001.Text = "添加";
            this.UI030001.Click += new System.EventHandler(this.UI030001_Click);
            // 
            // UI030002
            // 
            this.UI030002.AutoSize = true;
            this.UI030002.BackColor = System.Drawing.Color.Transparent;
            this.UI030002.ForeColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.UI030002.Location = new System.Drawing.Point(145, 14);
            this.UI030002.Name = "UI030002";
            this.UI030002.Size = new System.Drawing.Size(32, 17);
            this.UI030002.TabIndex = 0;
            this.UI030002.Text = "管理";
            this.UI030002.Click += new System.EventHandler(this.UI030002_Click);
            // 
            // UI030003
            // 
            this.UI030003.AutoSize = true;
            this.UI030003.BackColor = System.Drawing.Color.Transparent;
            this.UI030003.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI030003.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.UI030003.Location = new System.Drawing.Point(74, 14);
            this.UI030003.Name = "UI030003";
            this.UI030003.Size = new System.Drawing.Size(56, 17);
            this.UI030003.TabIndex = 0;
            this.UI030003.Text = "拖拽添加";
            // 
            // UI0200
            // 
            this.UI0200.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.UI0200.Controls.Add(this.UI020001);
            this.UI0200.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0200.Location = new System.Drawing.Point(0, 46);
            this.UI0200.Name = "UI0200";
            this.UI0200.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.UI0200.Size = new System.Drawing.Size(99, 44);
            this.UI0200.TabIndex = 0;
            this.UI0200.Text = "组件";
            this.UI0200.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI020001
            // 
            this.UI020001.AutoSize = true;
            this.UI020001.BackColor = System.Drawing.Color.Transparent;
            this.UI020001.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020001.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.UI020001.Location = new System.Drawing.Point(42, 14);
            this.UI020001.Name = "UI020001";
            this.UI020001.Size = new System.Drawing.Size(56, 17);
            this.UI020001.TabIndex = 0;
            this.UI020001.Text = "拖拽添加";
            // 
            // UI02
            // 
            this.UI02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.UI02.BackColor = System.Drawing.Color.White;
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02.Location = new System.Drawing.Point(0, 90);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(99, 624);
            this.UI02.TabIndex = 0;
            // 
            // UI0201
            // 
            this.UI0201.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.UI0201.FlatAppearance.BorderSize = 0;
            this.UI0201.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.UI0201.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.UI0201.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.UI0201.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.UI0201.Image = global::JalriMex.UI.Properties.Resources.btnPicture;
            this.UI0201.Location = new System.Drawing.Point(11, 11);
            this.UI0201.Margin = new System.Windows.Forms.Padding(11, 11, 11, 0);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(76, 76);
            this.UI0201.TabIndex = 0;
            this.UI0201.Text = " 图片";
            this.UI0201.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.UI0201.UseVisualStyleBackColor = true;
            this.UI0201.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Image_MouseDown);
            this.UI0201.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MaskPanel_MouseMove);
            this.UI0201.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MaskPanel_MouseUp);
            // 
            // UI0202
            // 
            this.UI0202.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.UI0202.FlatAppearance.BorderSize = 0;
            this.UI0202.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.UI0202.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.UI0202.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.UI0202.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.UI0202.Image = global::JalriMex.UI.Properties.Resources.btnVideo;
            this.UI0202.Location = new System.Drawing.Point(11, 98);
            this.UI0202.Margin = new System.Windows.Forms.Padding(11, 11, 11, 0);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new System.Drawing.Size(76, 76);
            this.UI0202.TabIndex = 0;
            this.UI0202.Text = " 视频";
            this.UI0202.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.UI0202.UseVisualStyleBackColor = true;
            this.UI0202.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Video_MouseDown);
            this.UI0202.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MaskPanel_MouseMove);
            this.UI0202.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MaskPanel_MouseUp);
            // 
            // UI0203
            // 
            this.UI0203.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.UI0203.FlatAppearance.BorderSize = 0;
            this.UI0203.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.UI0203.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.UI0203.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.UI0203.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0203.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0203.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.UI0203.Image = global::JalriMex.UI.Properties.Resources.btnTextBox;
            this.UI0203.Location = new System.Drawing.Point(11, 185);
            this.UI0203.Margin = new System.Windows.Forms.Padding(11, 11, 11, 0);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new System.Drawing.Size(76, 76);
            this.UI0203.TabIndex = 0;
            this.UI0203.Text = " 文本";
            this.UI0203.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.UI0203.UseVisualStyleBackColor = true;
            this.UI0203.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Text_MouseDown);
            this.UI0203.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MaskPanel_MouseMove);
            this.UI0203.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MaskPanel_MouseUp);
            // 
            // UI0204
            // 
            this.UI0204.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.UI0204.FlatAppearance.BorderSize = 0;
            this.UI0204.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.UI0204.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.UI0204.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.UI0204.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0204.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0204.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.UI0204.Image = Properties.Resources.btnSN;
            this.UI0204.Location = new System.Drawing.Point(11, 272);
            this.UI0204.Margin = new System.Windows.Forms.Padding(11, 11, 11, 0);
            this.UI0204.Name = "UI0204";
            this.UI0204.Size = new System.Drawing.Size(76, 76);
            this.UI0204.TabIndex = 0;
            this.UI0204.Text = "价签序列号";
            this.UI0204.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.UI0204.UseVisualStyleBackColor = true;
            this.UI0204.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI0204_MouseDown);
            this.UI0204.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MaskPanel_MouseMove);
            this.UI0204.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MaskPanel_MouseUp);
            // 
            // UI020203
            // 
            this.UI020203.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.UI020203.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.UI020203.Location = new System.Drawing.Point(99, 46);
            this.UI020203.Name = "UI020203";
            this.UI020203.Size = new System.Drawing.Size(1, 668);
            this.UI020203.TabIndex = 0;
            // 
            // UI05
            // 
            this.UI05.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.UI05.BackColor = System.Drawing.Color.White;
            this.UI05.Controls.Add(this.UI0503);
            this.UI05.Controls.Add(this.UI0501);
            this.UI05.Controls.Add(this.UI0502);
            this.UI05.Controls.Add(this.UI0504);
            this.UI05.Location = new System.Drawing.Point(1056, 90);
            this.UI05.Name = "UI05";
            this.UI05.Size = new System.Drawing.Size(310, 624);
            this.UI05.TabIndex = 0;
            // 
            // UI0503
            // 
            this.UI0503.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.UI0503.Controls.Add(this.labelName);
            this.UI0503.Controls.Add(this.labelWidth);
            this.UI0503.Controls.Add(this.labelHeight);
            this.UI0503.Controls.Add(this.labelBackColor);
            this.UI0503.Controls.Add(this.labelTag);
            this.UI0503.Controls.Add(this.labelTagChild);
            this.UI0503.Controls.Add(this.labelMode);
            this.UI0503.Location = new System.Drawing.Point(0, 0);
            this.UI0503.Margin = new System.Windows.Forms.Padding(0);
            this.UI0503.Name = "UI0503";
            this.UI0503.Padding = new System.Windows.Forms.Padding(1);
            this.UI0503.Size = new System.Drawing.Size(310, 320);
            this.UI0503.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Empty = false;
            this.labelName.Keyboard = false;
            this.labelName.Location = new System.Drawing.Point(1, 11);
            this.labelName.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.labelName.Name = "UI050302";
            this.labelName.PasswordChar = '\0';
            this.labelName.Prompt = "请输入";
            this.labelName.ReadOnly = false;
            this.labelName.Size = new System.Drawing.Size(300, 34);
            this.labelName.TabIndex = 0;
            this.labelName.Title = "模板名称";
            this.labelName.TitleWidth = 80;
            this.labelName.Value = "";
            // 
            // labelWidth
            // 
            this.labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.labelWidth.Location = new System.Drawing.Point(1, 55);
            this.labelWidth.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelWidth.Name = "UI050303";
            this.labelWidth.Size = new System.Drawing.Size(220, 34);
            this.labelWidth.TabIndex = 0;
            this.labelWidth.Title = "宽度";
            this.labelWidth.TitleWidth = 80;
            this.labelWidth.Unit = "px";
            this.labelWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelHeight
            // 
            this.labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.labelHeight.Location = new System.Drawing.Point(1, 99);
            this.labelHeight.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelHeight.Name = "UI050305";
            this.labelHeight.Size = new System.Drawing.Size(220, 34);
            this.labelHeight.TabIndex = 0;
            this.labelHeight.Title = "高度";
            this.labelHeight.TitleWidth = 80;
            this.labelHeight.Unit = "px";
            this.labelHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelBackColor
            // 
            this.labelBackColor.Back = System.Drawing.Color.White;
            this.labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.labelBackColor.Location = new System.Drawing.Point(1, 143);
            this.labelBackColor.Margin = new System.Windows.Forms.Padding(0, 0, 100, 10);
            this.labelBackColor.Name = "UI050306";
            this.labelBackColor.Size = new System.Drawing.Size(160, 34);
            this.labelBackColor.TabIndex = 0;
            this.labelBackColor.Title = "背景色";
            this.labelBackColor.TitleWidth = 80;
            this.labelBackColor.Value = System.Drawing.Color.Transparent;
            // 
            // labelTag
            // 
            this.labelTag.Checked1 = true;
            this.labelTag.Checked2 = false;
            this.labelTag.Checked3 = false;
            this.labelTag.Location = new System.Drawing.Point(1, 187);
            this.labelTag.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelTag.Name = "labelTag";
            this.labelTag.Prompt = "标签";
            this.labelTag.Size = new System.Drawing.Size(309, 34);
            this.labelTag.TabIndex = 0;
            this.labelTag.Value1 = "";
            this.labelTag.Value2 = "";
            this.labelTag.Value3 = "";
            this.labelTag.CheckedChanged += new System.EventHandler(this.LabelTag_CheckedChanged);
            // 
            // labelTagChild
            // 
            this.labelTagChild.BackColor = System.Drawing.Color.Transparent;
            this.labelTagChild.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelTagChild.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTagChild.Location = new System.Drawing.Point(1, 231);
            this.labelTagChild.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelTagChild.Name = "labelTagChild";
            this.labelTagChild.Size = new System.Drawing.Size(220, 34);
            this.labelTagChild.TabIndex = 0;
            this.labelTagChild.Title = "节日节气";
            this.labelTagChild.TitleWidth = 80;
            this.labelTagChild.Value = null;
            this.labelTagChild.Visible = false;
            // 
            // labelMode
            // 
            this.labelMode.BackColor = System.Drawing.Color.Transparent;
            this.labelMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMode.Location = new System.Drawing.Point(1, 275);
            this.labelMode.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(220, 34);
            this.labelMode.TabIndex = 0;
            this.labelMode.Title = "模式";
            this.labelMode.TitleWidth = 80;
            this.labelMode.Value = null;
            this.labelMode.TextValueChanged += new System.EventHandler(this.LabelMode_TextValueChanged);
            // 
            // UI0501
            // 
            this.UI0501.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.UI0501.Controls.Add(this.UI050101);
            this.UI0501.Controls.Add(this.lblName);
            this.UI0501.Controls.Add(this.lblWidth);
            this.UI0501.Controls.Add(this.lblHeight);
            this.UI0501.Controls.Add(this.lblX);
            this.UI0501.Controls.Add(this.lblY);
            this.UI0501.Controls.Add(this.lblVideoType);
            this.UI0501.Controls.Add(this.UI050102);
            this.UI0501.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.UI0501.Location = new System.Drawing.Point(0, 320);
            this.UI0501.Margin = new System.Windows.Forms.Padding(0);
            this.UI0501.Name = "UI0501";
            this.UI0501.Padding = new System.Windows.Forms.Padding(1);
            this.UI0501.Size = new System.Drawing.Size(310, 320);
            this.UI0501.TabIndex = 0;
            this.UI0501.Visible = false;
            // 
            // UI050101
            // 
            this.UI050101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI050101.Location = new System.Drawing.Point(1, 1);
            this.UI050101.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050101.Name = "UI050101";
            this.UI050101.Size = new System.Drawing.Size(218, 34);
            this.UI050101.TabIndex = 0;
            this.UI050101.Text = "尺寸位置";
            this.UI050101.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Empty = false;
            this.lblName.Enabled = false;
            this.lblName.Keyboard = false;
            this.lblName.Location = new System.Drawing.Point(1, 55);
            this.lblName.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblName.Name = "lblName";
            this.lblName.PasswordChar = '\0';
            this.lblName.Prompt = "请输入";
            this.lblName.ReadOnly = true;
            this.lblName.Size = new System.Drawing.Size(300, 34);
            this.lblName.TabIndex = 0;
            this.lblName.Title = "模板名称";
            this.lblName.TitleWidth = 80;
            this.lblName.Value = "";
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = System.Drawing.Color.Transparent;
            this.lblWidth.Location = new System.Drawing.Point(1, 99);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(220, 34);
            this.lblWidth.TabIndex = 0;
            this.lblWidth.Title = "宽度";
            this.lblWidth.TitleWidth = 80;
            this.lblWidth.Unit = "px";
            this.lblWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblHeight
            // 
            this.lblHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblHeight.Location = new System.Drawing.Point(1, 143);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblHeight.Name = "UI050105";
            this.lblHeight.Size = new System.Drawing.Size(220, 34);
            this.lblHeight.TabIndex = 0;
            this.lblHeight.Title = "高度";
            this.lblHeight.TitleWidth = 80;
            this.lblHeight.Unit = "px";
            this.lblHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblX
            // 
            this.lblX.BackColor = System.Drawing.Color.Transparent;
            this.lblX.Location = new System.Drawing.Point(1, 187);
            this.lblX.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblX.Name = "UI050102";
            this.lblX.Size = new System.Drawing.Size(220, 34);
            this.lblX.TabIndex = 0;
            this.lblX.Title = "X轴";
            this.lblX.TitleWidth = 80;
            this.lblX.Unit = "px";
            this.lblX.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblY
            // 
            this.lblY.BackColor = System.Drawing.Color.Transparent;
            this.lblY.Location = new System.Drawing.Point(1, 231);
            this.lblY.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblY.Name = "UI050103";
            this.lblY.Size = new System.Drawing.Size(220, 34);
            this.lblY.TabIndex = 0;
            this.lblY.Title = "Y轴";
            this.lblY.TitleWidth = 80;
            this.lblY.Unit = "px";
            this.lblY.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblVideoType
            // 
            this.lblVideoType.Checked = false;
            this.lblVideoType.Code = null;
            this.lblVideoType.Location = new System.Drawing.Point(81, 275);
            this.lblVideoType.Margin = new System.Windows.Forms.Padding(80, 0, 0, 10);
            this.lblVideoType.Name = "lblVideoType";
            this.lblVideoType.Size = new System.Drawing.Size(140, 34);
            this.lblVideoType.TabIndex = 0;
            this.lblVideoType.Title = "";
            this.lblVideoType.TitleWidth = 0;
            this.lblVideoType.Value = "商品视频";
            this.lblVideoType.Visible = false;
            this.lblVideoType.CheckedChanged += new System.EventHandler(this.LblVideoType_CheckedChanged);
            // 
            // UI050102
            // 
            this.UI050102.BackColor = System.Drawing.Color.Transparent;
            this.UI050102.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI050102.Location = new System.Drawing.Point(306, 131);
            this.UI050102.Margin = new System.Windows.Forms.Padding(5, 130, 0, 0);
            this.UI050102.Name = "UI050102";
            this.UI050102.Size = new System.Drawing.Size(80, 80);
            this.UI050102.TabIndex = 0;
            // 
            // UI0502
            // 
            this.UI0502.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.UI0502.Controls.Add(this.UI050201);
            this.UI0502.Controls.Add(this.lblFontSize);
            this.UI0502.Controls.Add(this.lblFamilyName);
            this.UI0502.Controls.Add(this.lblBold);
            this.UI0502.Controls.Add(this.lblAlignment);
            this.UI0502.Controls.Add(this.lblForeColor);
            this.UI0502.Controls.Add(this.lblBackColor);
            this.UI0502.Controls.Add(this.lblResource);
            this.UI0502.Location = new System.Drawing.Point(0, 650);
            this.UI0502.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.UI0502.Name = "UI0502";
            this.UI0502.Padding = new System.Windows.Forms.Padding(1);
            this.UI0502.Size = new System.Drawing.Size(310, 260);
            this.UI0502.TabIndex = 0;
            this.UI0502.Visible = false;
            // 
            // UI050201
            // 
            this.UI050201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI050201.Location = new System.Drawing.Point(1, 1);
            this.UI050201.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050201.Name = "UI050201";
            this.UI050201.Size = new System.Drawing.Size(220, 34);
            this.UI050201.TabIndex = 0;
            this.UI050201.Text = "样式设置";
            this.UI050201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFontSize
            // 
            this.lblFontSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFontSize.Location = new System.Drawing.Point(1, 45);
            this.lblFontSize.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblFontSize.Name = "UI050203";
            this.lblFontSize.Size = new System.Drawing.Size(220, 34);
            this.lblFontSize.TabIndex = 0;
            this.lblFontSize.Title = "字号";
            this.lblFontSize.TitleWidth = 80;
            this.lblFontSize.Unit = "px";
            this.lblFontSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblFamilyName
            // 
            this.lblFamilyName.BackColor = System.Drawing.Color.Transparent;
            this.lblFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblFamilyName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFamilyName.Location = new System.Drawing.Point(1, 89);
            this.lblFamilyName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblFamilyName.Name = "UI050207";
            this.lblFamilyName.Size = new System.Drawing.Size(220, 34);
            this.lblFamilyName.TabIndex = 0;
            this.lblFamilyName.Title = "字体";
            this.lblFamilyName.TitleWidth = 80;
            this.lblFamilyName.Value = null;
            // 
            // lblBold
            // 
            this.lblBold.BackColor = System.Drawing.Color.Gainsboro;
            this.lblBold.Location = new System.Drawing.Point(16, 133);
            this.lblBold.Margin = new System.Windows.Forms.Padding(15, 0, 10, 10);
            this.lblBold.Name = "lblBold";
            this.lblBold.Size = new System.Drawing.Size(98, 32);
            this.lblBold.TabIndex = 0;
            this.lblBold.Value = System.Drawing.FontStyle.Bold;
            // 
            // lblAlignment
            // 
            this.lblAlignment.BackColor = System.Drawing.Color.Transparent;
            this.lblAlignment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAlignment.Location = new System.Drawing.Point(124, 133);
            this.lblAlignment.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblAlignment.Name = "lblAlignment";
            this.lblAlignment.Size = new System.Drawing.Size(97, 32);
            this.lblAlignment.TabIndex = 0;
            this.lblAlignment.Value = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblForeColor
            // 
            this.lblForeColor.Back = System.Drawing.Color.FromArgb(78, 79, 80);
            this.lblForeColor.BackColor = System.Drawing.Color.Transparent;
            this.lblForeColor.Location = new System.Drawing.Point(1, 175);
            this.lblForeColor.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblForeColor.Name = "UI050210";
            this.lblForeColor.Size = new System.Drawing.Size(140, 34);
            this.lblForeColor.TabIndex = 0;
            this.lblForeColor.Title = "颜色";
            this.lblForeColor.TitleWidth = 60;
            this.lblForeColor.Value = System.Drawing.Color.Transparent;
            // 
            // lblBackColor
            // 
            this.lblBackColor.Back = System.Drawing.Color.White;
            this.lblBackColor.BackColor = System.Drawing.Color.Transparent;
            this.lblBackColor.Location = new System.Drawing.Point(141, 175);
            this.lblBackColor.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblBackColor.Name = "UI050211";
            this.lblBackColor.Size = new System.Drawing.Size(140, 34);
            this.lblBackColor.TabIndex = 0;
            this.lblBackColor.Title = "背景色";
            this.lblBackColor.TitleWidth = 60;
            this.lblBackColor.Value = System.Drawing.Color.Transparent;
            // 
            // lblResource
            // 
            this.lblResource.BackColor = System.Drawing.Color.Transparent;
            this.lblResource.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblResource.Location = new System.Drawing.Point(1, 219);
            this.lblResource.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblResource.Name = "UI050215";
            this.lblResource.Size = new System.Drawing.Size(300, 34);
            this.lblResource.TabIndex = 0;
            this.lblResource.Title = "资源图片";
            this.lblResource.TitleWidth = 80;
            this.lblResource.Value = null;
            // 
            // UI0504
            // 
            this.UI0504._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0504._Border = 0;
            this.UI0504._BorderColor = System.Drawing.Color.Transparent;
            this.UI0504._Radius = 10;
            this.UI0504.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0504.BackColor = System.Drawing.Color.White;
            this.UI0504.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0504.ForeColor = System.Drawing.Color.White;
            this.UI0504.Image = global::JalriMex.UI.Properties.Resources.btnEdit2;
            this.UI0504.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0504.Location = new System.Drawing.Point(0, 920);
            this.UI0504.Margin = new System.Windows.Forms.Padding(0);
            this.UI0504.Name = "UI0504";
            this.UI0504.Size = new System.Drawing.Size(130, 32);
            this.UI0504.TabIndex = 0;
            this.UI0504.Text = "编辑商品模板";
            this.UI0504.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0504.Visible = false;
            this.UI0504.Click += new System.EventHandler(this.UI0504_Click);
            // 
            // UI0402
            // 
            this.UI0402.BackColor = System.Drawing.Color.Transparent;
            this.UI0402.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI0402.Location = new System.Drawing.Point(1000, 100);
            this.UI0402.Name = "UI0402";
            this.UI0402.Size = new System.Drawing.Size(33, 89);
            this.UI0402.TabIndex = 0;
            // 
            // UI0301
            // 
            this.UI0301.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0301.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.UI0301.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI0301.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.UI0301.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0301.Location = new System.Drawing.Point(100, 680);
            this.UI0301.Name = "btnZoom";
            this.UI0301.Size = new System.Drawing.Size(130, 34);
            this.UI0301.TabIndex = 0;
            this.UI0301.Text = "上一页";
            this.UI0301.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0301.Click += new System.EventHandler(this.UI0301_Click);
            // 
            // UI0302
            // 
            this.UI0302.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0302.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.UI0302.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI0302.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0302.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0302.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.UI0302.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0302.Location = new System.Drawing.Point(230, 680);
            this.UI0302.Name = "UI010302";
            this.UI0302.Size = new System.Drawing.Size(130, 34);
            this.UI0302.TabIndex = 0;
            this.UI0302.Text = "下一页";
            this.UI0302.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0302.Click += new System.EventHandler(this.UI0302_Click);
            // 
            // FrmPriceLabelDesign
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(1366, 714);
            this.Controls.Add(this.UI0301);
            this.Controls.Add(this.UI0302);
            this.Controls.Add(this.UI0402);
            this.Controls.Add(this.UI0401);
            this.Controls.Add(this.UI05);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI020203);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI0200);
            this.Controls.Add(this.UI0500);
            this.Controls.Add(this.UI0300);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI03);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KeyPreview = true;
            this.Name = "FrmPriceLabelDesign";
            this.Text = "价签模板设计";
            this.Load += new System.EventHandler(this.FrmDesign_Load);
            this.Shown += new System.EventHandler(this.FrmDesign_Shown);
            this.UI01.ResumeLayout(false);
            this.UI0300.ResumeLayout(false);
            this.UI0300.PerformLayout();
            this.UI0200.ResumeLayout(false);
            this.UI0200.PerformLayout();
            this.UI02.ResumeLayout(false);
            this.UI05.ResumeLayout(false);
            this.UI0503.ResumeLayout(false);
            this.UI0501.ResumeLayout(false);
            this.UI0502.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

#pragma warning restore CS1591
