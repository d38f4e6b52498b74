namespace JalriMex.UI
{
    partial class FrmLabelDesign
    {
        private void InitializeComponent()
        {
            this.UI04 = new System.Windows.Forms.ScalePanel();
            this.UI05 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0503 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI050301 = new System.Windows.Forms.RadioGroup();
            this.UI050302 = new System.Windows.Forms.TextBoxEx();
            this.UI050316 = new System.Windows.Forms.DropDownEx();
            this.UI050317 = new System.Windows.Forms.DropDownEx();
            this.UI050303 = new System.Windows.Forms.DecimalBoxEx();
            this.UI050304 = new System.Windows.Forms.Label();
            this.UI050305 = new System.Windows.Forms.DecimalBoxEx();
            this.UI050306 = new System.Windows.Forms.ColorPanel();
            this.labelEslSize = new System.Windows.Forms.DropDownEx();
            this.labelEslColor = new System.Windows.Forms.DropDownEx();
            this.labelNotPrint = new System.Windows.Forms.RadioBoxEx();
            this.UI050315 = new System.Windows.Forms.RadioBoxEx();
            this.UI050307 = new System.Windows.Forms.NumericUpDownEx();
            this.UI050308 = new System.Windows.Forms.NumericUpDownEx();
            this.UI050309 = new System.Windows.Forms.NumericBoxEx();
            this.UI050310 = new System.Windows.Forms.NumericBoxEx();
            this.UI050311 = new System.Windows.Forms.NumericBoxEx();
            this.UI050312 = new System.Windows.Forms.NumericBoxEx();
            this.UI050313 = new System.Windows.Forms.NumericBoxEx();
            this.UI050314 = new System.Windows.Forms.NumericBoxEx();
            this.UI0501 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI050100 = new System.Windows.Forms.Label();
            this.UI050104 = new System.Windows.Forms.NumericBoxEx();
            this.UI050105 = new System.Windows.Forms.NumericBoxEx();
            this.UI050102 = new System.Windows.Forms.NumericBoxEx();
            this.UI050103 = new System.Windows.Forms.NumericBoxEx();
            this.UI050101 = new System.Windows.Forms.LocationEx();
            this.UI0502 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI050201 = new System.Windows.Forms.Label();
            this.UI050202 = new System.Windows.Forms.ComboBoxEx();
            this.UI050203 = new System.Windows.Forms.NumericBoxEx();
            this.UI050204 = new System.Windows.Forms.NumericBoxEx();
            this.UI050205 = new System.Windows.Forms.ComboBoxEx();
            this.UI050206 = new System.Windows.Forms.ComboBoxEx();
            this.UI050207 = new System.Windows.Forms.DropDownEx();
            this.UI050222 = new System.Windows.Forms.DropDownEx();
            this.UI050208 = new System.Windows.Forms.FontStyleEx();
            this.UI050209 = new System.Windows.Forms.TextAlignEx();
            this.UI050210 = new System.Windows.Forms.ColorPanel();
            this.UI050211 = new System.Windows.Forms.ColorPanel();
            this.UI050221 = new System.Windows.Forms.DisplayIndexEx();
            this.UI050212 = new System.Windows.Forms.ComboBoxEx();
            this.UI050213 = new System.Windows.Forms.ComboBoxEx();
            this.UI050214 = new System.Windows.Forms.ComboBoxEx();
            this.UI050215 = new System.Windows.Forms.ResourceEx();
            this.UI050216 = new System.Windows.Forms.ComboBoxEx();
            this.lblNotPrint = new System.Windows.Forms.RadioBoxEx();
            this.UI050217 = new System.Windows.Forms.ComboBoxEx();
            this.UI050218 = new System.Windows.Forms.RadioBoxEx();
            this.UI050223 = new System.Windows.Forms.RadioBoxEx();
            this.UI050219 = new System.Windows.Forms.ComboBoxEx();
            this.UI050220 = new System.Windows.Forms.ComboBoxEx();
            this.UI0504 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI050401 = new System.Windows.Forms.LabelEx();
            this.UI050402 = new System.Windows.Forms.Label();
            this.btnZoom = new System.Windows.Forms.PercentageEx();
            this.btnCopy = new System.Windows.Forms.LabelEx();
            this.btnView = new System.Windows.Forms.LabelEx();
            this.btnSave = new System.Windows.Forms.LabelEx();
            this.btnExport = new System.Windows.Forms.LabelEx();
            this.btnImport = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0500 = new System.Windows.Forms.Label();
            this.UI0201 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI020101 = new System.Windows.Forms.LabelEx();
            this.UI020102 = new System.Windows.Forms.LabelEx();
            this.UI020103 = new System.Windows.Forms.LabelEx();
            this.UI020104 = new System.Windows.Forms.LabelEx();
            this.UI020105 = new System.Windows.Forms.LabelEx();
            this.UI0200 = new System.Windows.Forms.Label();
            this.UI0402 = new System.Windows.Forms.DelSet();
            this.UI0101 = new System.Windows.Forms.Panel();
            this.btnMode = new System.Windows.Forms.ComboBoxEx();
            this.btnPaper = new System.Windows.Forms.LabelEx();
            this.lblLines = new System.Windows.Forms.Label();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.labelCopy1 = new System.Windows.Forms.LabelCopy();
            this.UI05.SuspendLayout();
            this.UI0503.SuspendLayout();
            this.UI0501.SuspendLayout();
            this.UI0502.SuspendLayout();
            this.UI0504.SuspendLayout();
            this.UI0201.SuspendLayout();
            this.UI0101.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI04
            // 
            this.UI04._mmtopixels = 1F;
            this.UI04._multiple = 1F;
            this.UI04._RuleColor = System.Drawing.Color.White;
            this.UI04.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.UI04.AutoScroll = true;
            this.UI04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI04.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI04.Location = new System.Drawing.Point(210, 84);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(715, 666);
            this.UI04.TabIndex = 0;
            this.UI04.TickFrequency = 0;
            // 
            // UI05
            // 
            this.UI05.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.UI05.BackColor = System.Drawing.Color.White;
            this.UI05.Controls.Add(this.UI0503);
            this.UI05.Controls.Add(this.UI0501);
            this.UI05.Controls.Add(this.UI0502);
            this.UI05.Controls.Add(this.UI0504);
            this.UI05.Location = new System.Drawing.Point(930, 128);
            this.UI05.Name = "UI05";
            this.UI05.Size = new System.Drawing.Size(310, 622);
            this.UI05.TabIndex = 0;
            // 
            // UI0503
            // 
            this.UI0503.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.UI0503.Controls.Add(this.UI050301);
            this.UI0503.Controls.Add(this.UI050302);
            this.UI0503.Controls.Add(this.UI050316);
            this.UI0503.Controls.Add(this.UI050317);
            this.UI0503.Controls.Add(this.UI050303);
            this.UI0503.Controls.Add(this.UI050304);
            this.UI0503.Controls.Add(this.UI050305);
            this.UI0503.Controls.Add(this.UI050306);
            this.UI0503.Controls.Add(this.labelEslSize);
            this.UI0503.Controls.Add(this.labelEslColor);
            this.UI0503.Controls.Add(this.labelNotPrint);
            this.UI0503.Controls.Add(this.UI050315);
            this.UI0503.Controls.Add(this.UI050307);
            this.UI0503.Controls.Add(this.UI050308);
            this.UI0503.Controls.Add(this.UI050309);
            this.UI0503.Controls.Add(this.UI050310);
            this.UI0503.Controls.Add(this.UI050311);
            this.UI0503.Controls.Add(this.UI050312);
            this.UI0503.Controls.Add(this.UI050313);
            this.UI0503.Controls.Add(this.UI050314);
            this.UI0503.Location = new System.Drawing.Point(0, 0);
            this.UI0503.Margin = new System.Windows.Forms.Padding(0);
            this.UI0503.Name = "UI0503";
            this.UI0503.Padding = new System.Windows.Forms.Padding(1);
            this.UI0503.Size = new System.Drawing.Size(310, 0);
            this.UI0503.TabIndex = 0;
            // 
            // UI050301
            // 
            this.UI050301.Checked1 = false;
            this.UI050301.Checked2 = false;
            this.UI050301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050301.Location = new System.Drawing.Point(1, 6);
            this.UI050301.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050301.Name = "UI050301";
            this.UI050301.Prompt = "标签类型";
            this.UI050301.Size = new System.Drawing.Size(300, 34);
            this.UI050301.TabIndex = 0;
            this.UI050301.Value1 = "标价签";
            this.UI050301.Value2 = "条码签";
            this.UI050301.Visible = false;
            // 
            // UI050302
            // 
            this.UI050302.BackColor = System.Drawing.Color.Transparent;
            this.UI050302.Button = false;
            this.UI050302.Empty = false;
            this.UI050302.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050302.Keyboard = false;
            this.UI050302.Location = new System.Drawing.Point(1, 45);
            this.UI050302.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050302.Name = "UI050302";
            this.UI050302.PasswordChar = '\0';
            this.UI050302.Prompt = "请输入";
            this.UI050302.ReadOnly = false;
            this.UI050302.Required = false;
            this.UI050302.Size = new System.Drawing.Size(300, 34);
            this.UI050302.TabIndex = 0;
            this.UI050302.Title = "模板名称";
            this.UI050302.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI050302.TitleWidth = 80;
            this.UI050302.Value = "";
            // 
            // UI050316
            // 
            this.UI050316.BackColor = System.Drawing.Color.Transparent;
            this.UI050316.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI050316.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050316.Location = new System.Drawing.Point(1, 84);
            this.UI050316.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050316.Name = "UI050316";
            this.UI050316.Size = new System.Drawing.Size(220, 34);
            this.UI050316.TabIndex = 0;
            this.UI050316.Title = "默认打印机";
            this.UI050316.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI050316.TitleWidth = 80;
            this.UI050316.Value = null;
            // 
            // UI050317
            // 
            this.UI050317.BackColor = System.Drawing.Color.Transparent;
            this.UI050317.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI050317.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050317.Location = new System.Drawing.Point(1, 123);
            this.UI050317.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050317.Name = "UI050317";
            this.UI050317.Size = new System.Drawing.Size(220, 34);
            this.UI050317.TabIndex = 1;
            this.UI050317.Title = "默认单据类型";
            this.UI050317.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI050317.TitleWidth = 80;
            this.UI050317.Value = null;
            this.UI050317.Visible = false;
            // 
            // UI050303
            // 
            this.UI050303.BackColor = System.Drawing.Color.Transparent;
            this.UI050303.DecimalPlaces = 2;
            this.UI050303.Location = new System.Drawing.Point(1, 162);
            this.UI050303.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050303.Name = "UI050303";
            this.UI050303.Size = new System.Drawing.Size(220, 34);
            this.UI050303.TabIndex = 0;
            this.UI050303.Title = "宽度";
            this.UI050303.TitleWidth = 80;
            this.UI050303.Unit = "px";
            this.UI050303.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050304
            // 
            this.UI050304.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050304.ForeColor = System.Drawing.Color.DarkGray;
            this.UI050304.Location = new System.Drawing.Point(1, 196);
            this.UI050304.Margin = new System.Windows.Forms.Padding(0);
            this.UI050304.Name = "UI050304";
            this.UI050304.Size = new System.Drawing.Size(239, 20);
            this.UI050304.TabIndex = 0;
            this.UI050304.Text = "小数位只能是0.25/0.50/0.75";
            this.UI050304.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI050305
            // 
            this.UI050305.BackColor = System.Drawing.Color.Transparent;
            this.UI050305.DecimalPlaces = 2;
            this.UI050305.Location = new System.Drawing.Point(1, 221);
            this.UI050305.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050305.Name = "UI050305";
            this.UI050305.Size = new System.Drawing.Size(220, 34);
            this.UI050305.TabIndex = 0;
            this.UI050305.Title = "高度";
            this.UI050305.TitleWidth = 80;
            this.UI050305.Unit = "px";
            this.UI050305.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050306
            // 
            this.UI050306.Back = System.Drawing.Color.White;
            this.UI050306.BackColor = System.Drawing.Color.Transparent;
            this.UI050306.ColorType = 3;
            this.UI050306.Location = new System.Drawing.Point(1, 260);
            this.UI050306.Margin = new System.Windows.Forms.Padding(0, 5, 10, 0);
            this.UI050306.Name = "UI050306";
            this.UI050306.Size = new System.Drawing.Size(160, 34);
            this.UI050306.TabIndex = 0;
            this.UI050306.Title = "背景色";
            this.UI050306.TitleWidth = 80;
            this.UI050306.Value = System.Drawing.Color.Transparent;
            // 
            // labelEslSize
            // 
            this.labelEslSize.BackColor = System.Drawing.Color.Transparent;
            this.labelEslSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelEslSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEslSize.Location = new System.Drawing.Point(1, 294);
            this.labelEslSize.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelEslSize.Name = "labelEslSize";
            this.labelEslSize.Size = new System.Drawing.Size(220, 34);
            this.labelEslSize.TabIndex = 1;
            this.labelEslSize.Title = "模板尺寸";
            this.labelEslSize.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEslSize.TitleWidth = 80;
            this.labelEslSize.Value = null;
            this.labelEslSize.Visible = false;
            // 
            // labelEslColor
            // 
            this.labelEslColor.BackColor = System.Drawing.Color.Transparent;
            this.labelEslColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelEslColor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEslColor.Location = new System.Drawing.Point(1, 338);
            this.labelEslColor.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelEslColor.Name = "labelEslColor";
            this.labelEslColor.Size = new System.Drawing.Size(220, 34);
            this.labelEslColor.TabIndex = 2;
            this.labelEslColor.Title = "模板颜色";
            this.labelEslColor.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEslColor.TitleWidth = 80;
            this.labelEslColor.Value = null;
            this.labelEslColor.Visible = false;
            // 
            // labelNotPrint
            // 
            this.labelNotPrint.Checked = false;
            this.labelNotPrint.Code = null;
            this.labelNotPrint.Location = new System.Drawing.Point(1, 387);
            this.labelNotPrint.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelNotPrint.Name = "labelNotPrint";
            this.labelNotPrint.Size = new System.Drawing.Size(130, 34);
            this.labelNotPrint.TabIndex = 0;
            this.labelNotPrint.Tag = "0";
            this.labelNotPrint.Title = "不打印背景色";
            this.labelNotPrint.TitleWidth = 80;
            // 
            // UI050315
            // 
            this.UI050315.Checked = false;
            this.UI050315.Code = null;
            this.UI050315.Location = new System.Drawing.Point(131, 387);
            this.UI050315.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050315.Name = "UI050315";
            this.UI050315.Size = new System.Drawing.Size(140, 34);
            this.UI050315.TabIndex = 0;
            this.UI050315.Title = "公斤转斤";
            this.UI050315.TitleWidth = 80;
            // 
            // UI050307
            // 
            this.UI050307.BackColor = System.Drawing.Color.Transparent;
            this.UI050307.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UI050307.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UI050307.Location = new System.Drawing.Point(1, 426);
            this.UI050307.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050307.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.UI050307.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.UI050307.Name = "UI050307";
            this.UI050307.Size = new System.Drawing.Size(220, 34);
            this.UI050307.TabIndex = 0;
            this.UI050307.Title = "每行数量";
            this.UI050307.TitleWidth = 80;
            this.UI050307.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UI050308
            // 
            this.UI050308.BackColor = System.Drawing.Color.Transparent;
            this.UI050308.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UI050308.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UI050308.Location = new System.Drawing.Point(1, 465);
            this.UI050308.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050308.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.UI050308.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.UI050308.Name = "UI050308";
            this.UI050308.Size = new System.Drawing.Size(220, 34);
            this.UI050308.TabIndex = 0;
            this.UI050308.Title = "每列数量";
            this.UI050308.TitleWidth = 80;
            this.UI050308.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UI050309
            // 
            this.UI050309.BackColor = System.Drawing.Color.Transparent;
            this.UI050309.Location = new System.Drawing.Point(1, 504);
            this.UI050309.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050309.Name = "UI050309";
            this.UI050309.Size = new System.Drawing.Size(150, 34);
            this.UI050309.TabIndex = 0;
            this.UI050309.Title = "行间距离";
            this.UI050309.TitleWidth = 80;
            this.UI050309.Unit = "px";
            this.UI050309.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050310
            // 
            this.UI050310.BackColor = System.Drawing.Color.Transparent;
            this.UI050310.Location = new System.Drawing.Point(151, 504);
            this.UI050310.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050310.Name = "UI050310";
            this.UI050310.Size = new System.Drawing.Size(150, 34);
            this.UI050310.TabIndex = 0;
            this.UI050310.Title = "列间距离";
            this.UI050310.TitleWidth = 80;
            this.UI050310.Unit = "px";
            this.UI050310.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050311
            // 
            this.UI050311.BackColor = System.Drawing.Color.Transparent;
            this.UI050311.Location = new System.Drawing.Point(1, 543);
            this.UI050311.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050311.Name = "UI050311";
            this.UI050311.Size = new System.Drawing.Size(150, 34);
            this.UI050311.TabIndex = 0;
            this.UI050311.Title = "上边距";
            this.UI050311.TitleWidth = 80;
            this.UI050311.Unit = "px";
            this.UI050311.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050312
            // 
            this.UI050312.BackColor = System.Drawing.Color.Transparent;
            this.UI050312.Location = new System.Drawing.Point(151, 543);
            this.UI050312.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050312.Name = "UI050312";
            this.UI050312.Size = new System.Drawing.Size(150, 34);
            this.UI050312.TabIndex = 0;
            this.UI050312.Title = "下边距";
            this.UI050312.TitleWidth = 80;
            this.UI050312.Unit = "px";
            this.UI050312.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050313
            // 
            this.UI050313.BackColor = System.Drawing.Color.Transparent;
            this.UI050313.Location = new System.Drawing.Point(1, 582);
            this.UI050313.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050313.Name = "UI050313";
            this.UI050313.Size = new System.Drawing.Size(150, 34);
            this.UI050313.TabIndex = 0;
            this.UI050313.Title = "左边距";
            this.UI050313.TitleWidth = 80;
            this.UI050313.Unit = "px";
            this.UI050313.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050314
            // 
            this.UI050314.BackColor = System.Drawing.Color.Transparent;
            this.UI050314.Location = new System.Drawing.Point(151, 582);
            this.UI050314.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI050314.Name = "UI050314";
            this.UI050314.Size = new System.Drawing.Size(150, 34);
            this.UI050314.TabIndex = 0;
            this.UI050314.Title = "右边距";
            this.UI050314.TitleWidth = 80;
            this.UI050314.Unit = "px";
            this.UI050314.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI0501
            // 
            this.UI0501.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.UI0501.Controls.Add(this.UI050100);
            this.UI0501.Controls.Add(this.UI050104);
            this.UI0501.Controls.Add(this.UI050105);
            this.UI0501.Controls.Add(this.UI050102);
            this.UI0501.Controls.Add(this.UI050103);
            this.UI0501.Controls.Add(this.UI050101);
            this.UI0501.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.UI0501.Location = new System.Drawing.Point(0, 0);
            this.UI0501.Margin = new System.Windows.Forms.Padding(0);
            this.UI0501.Name = "UI0501";
            this.UI0501.Padding = new System.Windows.Forms.Padding(1);
            this.UI0501.Size = new System.Drawing.Size(310, 0);
            this.UI0501.TabIndex = 0;
            this.UI0501.Visible = false;
            // 
            // UI050100
            // 
            this.UI050100.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI050100.Location = new System.Drawing.Point(1, 1);
            this.UI050100.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050100.Name = "UI050100";
            this.UI050100.Size = new System.Drawing.Size(218, 34);
            this.UI050100.TabIndex = 0;
            this.UI050100.Text = "尺寸位置";
            this.UI050100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI050104
            // 
            this.UI050104.BackColor = System.Drawing.Color.Transparent;
            this.UI050104.Location = new System.Drawing.Point(219, 1);
            this.UI050104.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050104.Name = "UI050104";
            this.UI050104.Size = new System.Drawing.Size(220, 34);
            this.UI050104.TabIndex = 0;
            this.UI050104.Title = "宽度";
            this.UI050104.TitleWidth = 80;
            this.UI050104.Unit = "px";
            this.UI050104.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050105
            // 
            this.UI050105.BackColor = System.Drawing.Color.Transparent;
            this.UI050105.Location = new System.Drawing.Point(439, 1);
            this.UI050105.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050105.Name = "UI050105";
            this.UI050105.Size = new System.Drawing.Size(220, 34);
            this.UI050105.TabIndex = 0;
            this.UI050105.Title = "高度";
            this.UI050105.TitleWidth = 80;
            this.UI050105.Unit = "px";
            this.UI050105.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050102
            // 
            this.UI050102.BackColor = System.Drawing.Color.Transparent;
            this.UI050102.Location = new System.Drawing.Point(659, 1);
            this.UI050102.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050102.Name = "UI050102";
            this.UI050102.Size = new System.Drawing.Size(220, 34);
            this.UI050102.TabIndex = 0;
            this.UI050102.Title = "X轴";
            this.UI050102.TitleWidth = 80;
            this.UI050102.Unit = "px";
            this.UI050102.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050103
            // 
            this.UI050103.BackColor = System.Drawing.Color.Transparent;
            this.UI050103.Location = new System.Drawing.Point(879, 1);
            this.UI050103.Margin = new System.Windows.Forms.Padding(0);
            this.UI050103.Name = "UI050103";
            this.UI050103.Size = new System.Drawing.Size(220, 34);
            this.UI050103.TabIndex = 0;
            this.UI050103.Title = "Y轴";
            this.UI050103.TitleWidth = 80;
            this.UI050103.Unit = "px";
            this.UI050103.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050101
            // 
            this.UI050101.BackColor = System.Drawing.Color.Transparent;
            this.UI050101.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI050101.Location = new System.Drawing.Point(1104, 117);
            this.UI050101.Margin = new System.Windows.Forms.Padding(5, 116, 0, 0);
            this.UI050101.Name = "UI050101";
            this.UI050101.Size = new System.Drawing.Size(80, 80);
            this.UI050101.TabIndex = 0;
            // 
            // UI0502
            // 
            this.UI0502.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.UI0502.Controls.Add(this.UI050201);
            this.UI0502.Controls.Add(this.UI050202);
            this.UI0502.Controls.Add(this.UI050203);
            this.UI0502.Controls.Add(this.UI050204);
            this.UI0502.Controls.Add(this.UI050205);
            this.UI0502.Controls.Add(this.UI050206);
            this.UI0502.Controls.Add(this.UI050207);
            this.UI0502.Controls.Add(this.UI050222);
            this.UI0502.Controls.Add(this.UI050208);
            this.UI0502.Controls.Add(this.UI050209);
            this.UI0502.Controls.Add(this.UI050210);
            this.UI0502.Controls.Add(this.UI050211);
            this.UI0502.Controls.Add(this.UI050221);
            this.UI0502.Controls.Add(this.UI050212);
            this.UI0502.Controls.Add(this.UI050213);
            this.UI0502.Controls.Add(this.UI050214);
            this.UI0502.Controls.Add(this.UI050215);
            this.UI0502.Controls.Add(this.UI050216);
            this.UI0502.Controls.Add(this.lblNotPrint);
            this.UI0502.Controls.Add(this.UI050217);
            this.UI0502.Controls.Add(this.UI050218);
            this.UI0502.Controls.Add(this.UI050223);
            this.UI0502.Controls.Add(this.UI050219);
            this.UI0502.Controls.Add(this.UI050220);
            this.UI0502.Location = new System.Drawing.Point(0, 5);
            this.UI0502.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI0502.Name = "UI0502";
            this.UI0502.Padding = new System.Windows.Forms.Padding(1);
            this.UI0502.Size = new System.Drawing.Size(310, 700);
            this.UI0502.TabIndex = 0;
            this.UI0502.Visible = false;
            // 
            // UI050201
            // 
            this.UI050201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI050201.Location = new System.Drawing.Point(1, 1);
            this.UI050201.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050201.Name = "UI050201";
            this.UI050201.Size = new System.Drawing.Size(220, 34);
            this.UI050201.TabIndex = 0;
            this.UI050201.Text = "样式设置";
            this.UI050201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI050202
            // 
            this.UI050202.BackColor = System.Drawing.Color.Transparent;
            this.UI050202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050202.Items = null;
            this.UI050202.Line = false;
            this.UI050202.Location = new System.Drawing.Point(1, 41);
            this.UI050202.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050202.Name = "UI050202";
            this.UI050202.Size = new System.Drawing.Size(220, 34);
            this.UI050202.TabIndex = 0;
            this.UI050202.Title = "格式";
            this.UI050202.TitleWidth = 80;
            this.UI050202.Value = null;
            // 
            // UI050203
            // 
            this.UI050203.BackColor = System.Drawing.Color.Transparent;
            this.UI050203.Location = new System.Drawing.Point(1, 81);
            this.UI050203.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050203.Name = "UI050203";
            this.UI050203.Size = new System.Drawing.Size(220, 34);
            this.UI050203.TabIndex = 0;
            this.UI050203.Title = "整数字号";
            this.UI050203.TitleWidth = 80;
            this.UI050203.Unit = "px";
            this.UI050203.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050204
            // 
            this.UI050204.BackColor = System.Drawing.Color.Transparent;
            this.UI050204.Location = new System.Drawing.Point(1, 121);
            this.UI050204.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050204.Name = "UI050204";
            this.UI050204.Size = new System.Drawing.Size(220, 34);
            this.UI050204.TabIndex = 0;
            this.UI050204.Title = "小数字号";
            this.UI050204.TitleWidth = 80;
            this.UI050204.Unit = "px";
            this.UI050204.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UI050205
            // 
            this.UI050205.BackColor = System.Drawing.Color.Transparent;
            this.UI050205.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050205.Items = null;
            this.UI050205.Line = false;
            this.UI050205.Location = new System.Drawing.Point(1, 161);
            this.UI050205.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050205.Name = "UI050205";
            this.UI050205.Size = new System.Drawing.Size(220, 34);
            this.UI050205.TabIndex = 0;
            this.UI050205.Title = "小数位置";
            this.UI050205.TitleWidth = 80;
            this.UI050205.Value = null;
            // 
            // UI050206
            // 
            this.UI050206.BackColor = System.Drawing.Color.Transparent;
            this.UI050206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050206.Items = null;
            this.UI050206.Line = false;
            this.UI050206.Location = new System.Drawing.Point(1, 201);
            this.UI050206.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050206.Name = "UI050206";
            this.UI050206.Size = new System.Drawing.Size(220, 34);
            this.UI050206.TabIndex = 0;
            this.UI050206.Title = "小数点位置";
            this.UI050206.TitleWidth = 80;
            this.UI050206.Value = null;
            // 
            // UI050207
            // 
            this.UI050207.BackColor = System.Drawing.Color.Transparent;
            this.UI050207.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI050207.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050207.Location = new System.Drawing.Point(1, 241);
            this.UI050207.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050207.Name = "UI050207";
            this.UI050207.Size = new System.Drawing.Size(220, 34);
            this.UI050207.TabIndex = 0;
            this.UI050207.Title = "字体";
            this.UI050207.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI050207.TitleWidth = 80;
            this.UI050207.Value = null;
            // 
            // UI050222
            // 
            this.UI050222.BackColor = System.Drawing.Color.Transparent;
            this.UI050222.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI050222.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050222.Location = new System.Drawing.Point(1, 241);
            this.UI050222.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050222.Name = "UI050222";
            this.UI050222.Size = new System.Drawing.Size(220, 34);
            this.UI050222.TabIndex = 0;
            this.UI050222.Title = "数字显示语种";
            this.UI050222.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI050222.TitleWidth = 80;
            this.UI050222.Value = null;
            this.UI050222.Visible = false;
            // 
            // UI050208
            // 
            this.UI050208.BackColor = System.Drawing.Color.Gainsboro;
            this.UI050208.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050208.Location = new System.Drawing.Point(16, 281);
            this.UI050208.Margin = new System.Windows.Forms.Padding(15, 0, 10, 10);
            this.UI050208.Name = "UI050208";
            this.UI050208.Size = new System.Drawing.Size(98, 32);
            this.UI050208.TabIndex = 0;
            this.UI050208.Value = System.Drawing.FontStyle.Bold;
            // 
            // UI050209
            // 
            this.UI050209.BackColor = System.Drawing.Color.Transparent;
            this.UI050209.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050209.Location = new System.Drawing.Point(124, 281);
            this.UI050209.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050209.Name = "UI050209";
            this.UI050209.Size = new System.Drawing.Size(97, 32);
            this.UI050209.TabIndex = 0;
            this.UI050209.Value = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI050210
            // 
            this.UI050210.Back = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(79)))), ((int)(((byte)(80)))));
            this.UI050210.BackColor = System.Drawing.Color.Transparent;
            this.UI050210.ColorType = 3;
            this.UI050210.Location = new System.Drawing.Point(1, 323);
            this.UI050210.Margin = new System.Windows.Forms.Padding(0, 0, 10, 6);
            this.UI050210.Name = "UI050210";
            this.UI050210.Size = new System.Drawing.Size(150, 34);
            this.UI050210.TabIndex = 0;
            this.UI050210.Title = "前景色";
            this.UI050210.TitleWidth = 60;
            this.UI050210.Value = System.Drawing.Color.Transparent;
            // 
            // UI050211
            // 
            this.UI050211.Back = System.Drawing.Color.White;
            this.UI050211.BackColor = System.Drawing.Color.Transparent;
            this.UI050211.ColorType = 3;
            this.UI050211.Location = new System.Drawing.Point(151, 323);
            this.UI050211.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050211.Name = "UI050211";
            this.UI050211.Size = new System.Drawing.Size(140, 34);
            this.UI050211.TabIndex = 0;
            this.UI050211.Title = "背景色";
            this.UI050211.TitleWidth = 60;
            this.UI050211.Value = System.Drawing.Color.Transparent;
            // 
            // UI050221
            // 
            this.UI050221.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.UI050221.Location = new System.Drawing.Point(1, 363);
            this.UI050221.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050221.Name = "UI050221";
            this.UI050221.Size = new System.Drawing.Size(300, 34);
            this.UI050221.TabIndex = 1;
            // 
            // UI050212
            // 
            this.UI050212.BackColor = System.Drawing.Color.Transparent;
            this.UI050212.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050212.Items = null;
            this.UI050212.Line = false;
            this.UI050212.Location = new System.Drawing.Point(1, 403);
            this.UI050212.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050212.Name = "UI050212";
            this.UI050212.Size = new System.Drawing.Size(220, 34);
            this.UI050212.TabIndex = 0;
            this.UI050212.Title = "日期格式";
            this.UI050212.TitleWidth = 80;
            this.UI050212.Value = null;
            // 
            // UI050213
            // 
            this.UI050213.BackColor = System.Drawing.Color.Transparent;
            this.UI050213.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050213.Items = null;
            this.UI050213.Line = false;
            this.UI050213.Location = new System.Drawing.Point(1, 443);
            this.UI050213.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050213.Name = "UI050213";
            this.UI050213.Size = new System.Drawing.Size(220, 34);
            this.UI050213.TabIndex = 0;
            this.UI050213.Title = "样式";
            this.UI050213.TitleWidth = 80;
            this.UI050213.Value = null;
            // 
            // UI050214
            // 
            this.UI050214.BackColor = System.Drawing.Color.Transparent;
            this.UI050214.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050214.Items = null;
            this.UI050214.Line = false;
            this.UI050214.Location = new System.Drawing.Point(1, 483);
            this.UI050214.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050214.Name = "UI050214";
            this.UI050214.Size = new System.Drawing.Size(220, 34);
            this.UI050214.TabIndex = 0;
            this.UI050214.Title = "格式";
            this.UI050214.TitleWidth = 80;
            this.UI050214.Value = null;
            // 
            // UI050215
            // 
            this.UI050215.BackColor = System.Drawing.Color.Transparent;
            this.UI050215.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050215.Items = null;
            this.UI050215.Location = new System.Drawing.Point(1, 523);
            this.UI050215.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050215.Name = "UI050215";
            this.UI050215.Size = new System.Drawing.Size(220, 34);
            this.UI050215.TabIndex = 0;
            this.UI050215.Title = "背景图";
            this.UI050215.TitleWidth = 80;
            this.UI050215.Value = "";
            // 
            // UI050216
            // 
            this.UI050216.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050216.Location = new System.Drawing.Point(1, 563);
            this.UI050216.Margin = new System.Windows.Forms.Padding(0, 0, 10, 6);
            this.UI050216.Name = "UI050216";
            this.UI050216.Size = new System.Drawing.Size(160, 34);
            this.UI050216.TabIndex = 0;
            this.UI050216.Tag = "0";
            this.UI050216.Title = "";
            this.UI050216.TitleWidth = 0;
            // 
            // lblNotPrint
            // 
            this.lblNotPrint.Checked = false;
            this.lblNotPrint.Code = null;
            this.lblNotPrint.Location = new System.Drawing.Point(171, 563);
            this.lblNotPrint.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblNotPrint.Name = "lblNotPrint";
            this.lblNotPrint.Size = new System.Drawing.Size(106, 34);
            this.lblNotPrint.TabIndex = 0;
            this.lblNotPrint.Tag = "0";
            this.lblNotPrint.Value = "不打印";
            this.lblNotPrint.TitleWidth = 0;
            // 
            // UI050217
            // 
            this.UI050217.BackColor = System.Drawing.Color.Transparent;
            this.UI050217.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050217.Items = null;
            this.UI050217.Line = false;
            this.UI050217.Location = new System.Drawing.Point(1, 603);
            this.UI050217.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050217.Name = "UI050217";
            this.UI050217.Size = new System.Drawing.Size(220, 34);
            this.UI050217.TabIndex = 0;
            this.UI050217.Title = "线宽";
            this.UI050217.TitleWidth = 80;
            this.UI050217.Value = null;
            // 
            // UI050218
            // 
            this.UI050218.Checked = false;
            this.UI050218.Code = null;
            this.UI050218.Location = new System.Drawing.Point(1, 643);
            this.UI050218.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050218.Name = "UI050218";
            this.UI050218.Size = new System.Drawing.Size(220, 34);
            this.UI050218.TabIndex = 0;
            this.UI050218.Tag = "0";
            this.UI050218.Value = "文本溢出截断省略";
            this.UI050218.TitleWidth = 0;
            // 
            // UI050223
            // 
            this.UI050223.Checked = false;
            this.UI050223.Code = null;
            this.UI050223.Location = new System.Drawing.Point(1, 643);
            this.UI050223.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050223.Name = "UI050223";
            this.UI050223.Size = new System.Drawing.Size(300, 34);
            this.UI050223.TabIndex = 0;
            this.UI050223.Tag = "0";
            this.UI050223.Value = "根据文本长度自动适配字号";
            this.UI050223.TitleWidth = 0;
            // 
            // UI050219
            // 
            this.UI050219.BackColor = System.Drawing.Color.Transparent;
            this.UI050219.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050219.Items = null;
            this.UI050219.Line = false;
            this.UI050219.Location = new System.Drawing.Point(1, 683);
            this.UI050219.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050219.Name = "UI050219";
            this.UI050219.Size = new System.Drawing.Size(220, 34);
            this.UI050219.TabIndex = 0;
            this.UI050219.Title = "条码格式";
            this.UI050219.TitleWidth = 80;
            this.UI050219.Value = null;
            // 
            // UI050220
            // 
            this.UI050220.BackColor = System.Drawing.Color.Transparent;
            this.UI050220.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050220.Items = null;
            this.UI050220.Line = false;
            this.UI050220.Location = new System.Drawing.Point(1, 723);
            this.UI050220.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.UI050220.Name = "UI050220";
            this.UI050220.Size = new System.Drawing.Size(220, 34);
            this.UI050220.TabIndex = 0;
            this.UI050220.Title = "旋转角度";
            this.UI050220.TitleWidth = 80;
            this.UI050220.Value = null;
            // 
            // UI0504
            // 
            this.UI0504.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.UI0504.Controls.Add(this.UI050401);
            this.UI0504.Controls.Add(this.UI050402);
            this.UI0504.Location = new System.Drawing.Point(0, 710);
            this.UI0504.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI0504.Name = "UI0504";
            this.UI0504.Padding = new System.Windows.Forms.Padding(1);
            this.UI0504.Size = new System.Drawing.Size(310, 120);
            this.UI0504.TabIndex = 0;
            this.UI0504.Visible = false;
            // 
            // UI050401
            // 
            this.UI050401._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI050401._Border = 0;
            this.UI050401._BorderColor = System.Drawing.Color.Transparent;
            this.UI050401._Radius = 10;
            this.UI050401.AccessibleName = "1130, 7";
            this.UI050401.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI050401.BackColor = System.Drawing.Color.Transparent;
            this.UI050401.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050401.ForeColor = System.Drawing.Color.White;
            this.UI050401.Location = new System.Drawing.Point(11, 11);
            this.UI050401.Margin = new System.Windows.Forms.Padding(10);
            this.UI050401.Name = "UI050401";
            this.UI050401.Size = new System.Drawing.Size(80, 32);
            this.UI050401.TabIndex = 0;
            this.UI050401.Text = "选择图片";
            this.UI050401.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI050402
            // 
            this.UI050402.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI050402.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.UI050402.Location = new System.Drawing.Point(11, 53);
            this.UI050402.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI050402.Name = "UI050402";
            this.UI050402.Size = new System.Drawing.Size(290, 21);
            this.UI050402.TabIndex = 0;
            this.UI050402.Text = "(支持jpg、png格式，图片仅支持保存本地)";
            // 
            // btnZoom
            // 
            this.btnZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnZoom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnZoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZoom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.btnZoom.Location = new System.Drawing.Point(236, 696);
            this.btnZoom.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.btnZoom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Padding = new System.Windows.Forms.Padding(1);
            this.btnZoom.Prompt = "视图";
            this.btnZoom.Size = new System.Drawing.Size(200, 36);
            this.btnZoom.TabIndex = 0;
            this.btnZoom.TabStop = false;
            this.btnZoom.ValueChanged += new System.EventHandler(this.BtnZoom_ValueChanged);
            // 
            // btnCopy
            // 
            this.btnCopy._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCopy._Border = 0;
            this.btnCopy._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCopy._Radius = 10;
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCopy.ForeColor = System.Drawing.Color.White;
            this.btnCopy.Image = global::JalriMex.UI.Properties.Resources.btnCopy;
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new System.Drawing.Point(100, 6);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(80, 32);
            this.btnCopy.TabIndex = 0;
            this.btnCopy.Text = "复制(P)";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // btnView
            // 
            this.btnView._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnView._Border = 0;
            this.btnView._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnView._Radius = 10;
            this.btnView.BackColor = System.Drawing.Color.Transparent;
            this.btnView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnView.ForeColor = System.Drawing.Color.White;
            this.btnView.Image = global::JalriMex.UI.Properties.Resources.btnPreview2;
            this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.Location = new System.Drawing.Point(190, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(80, 32);
            this.btnView.TabIndex = 0;
            this.btnView.Text = "预览(W)";
            this.btnView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.Click += new System.EventHandler(this.BtnView_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSave._Radius = 10;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Image = global::JalriMex.UI.Properties.Resources.btnSave;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(10, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存(S)";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnExport
            // 
            this.btnExport._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnExport._Border = 0;
            this.btnExport._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnExport._Radius = 10;
            this.btnExport.AccessibleName = "1130, 7";
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Image = global::JalriMex.UI.Properties.Resources.btnExport;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(1150, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 32);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导出(E)";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnImport._Border = 0;
            this.btnImport._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnImport._Radius = 10;
            this.btnImport.AccessibleName = "1020, 7";
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.BackColor = System.Drawing.Color.Transparent;
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Image = global::JalriMex.UI.Properties.Resources.btnImport;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(1060, 6);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 32);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "导入(G)";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // UI02
            // 
            this.UI02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.UI02.BackColor = System.Drawing.Color.White;
            this.UI02.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02.Location = new System.Drawing.Point(0, 128);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.UI02.Size = new System.Drawing.Size(210, 507);
            this.UI02.TabIndex = 0;
            // 
            // UI0500
            // 
            this.UI0500.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0500.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(249)))), ((int)(((byte)(250)))));
            this.UI0500.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI0500.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI0500.Location = new System.Drawing.Point(930, 84);
            this.UI0500.Name = "UI0500";
            this.UI0500.Size = new System.Drawing.Size(310, 44);
            this.UI0500.TabIndex = 0;
            this.UI0500.Text = "页面设置";
            this.UI0500.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0201
            // 
            this.UI0201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0201.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.UI0201.Controls.Add(this.UI020101);
            this.UI0201.Controls.Add(this.UI020102);
            this.UI0201.Controls.Add(this.UI020103);
            this.UI0201.Controls.Add(this.UI020104);
            this.UI0201.Controls.Add(this.UI020105);
            this.UI0201.Location = new System.Drawing.Point(0, 634);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(210, 116);
            this.UI0201.TabIndex = 0;
            // 
            // UI020101
            // 
            this.UI020101._BackColor = System.Drawing.Color.White;
            this.UI020101._Border = 1;
            this.UI020101._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020101._Radius = 10;
            this.UI020101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI020101.BackColor = System.Drawing.Color.Transparent;
            this.UI020101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020101.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020101.Location = new System.Drawing.Point(10, 5);
            this.UI020101.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.UI020101.Name = "UI020101";
            this.UI020101.Size = new System.Drawing.Size(90, 32);
            this.UI020101.TabIndex = 0;
            this.UI020101.Text = "添加文本";
            this.UI020101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI020101.Click += new System.EventHandler(this.UI020101_Click);
            // 
            // UI020102
            // 
            this.UI020102._BackColor = System.Drawing.Color.White;
            this.UI020102._Border = 1;
            this.UI020102._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020102._Radius = 10;
            this.UI020102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI020102.BackColor = System.Drawing.Color.Transparent;
            this.UI020102.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020102.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020102.Location = new System.Drawing.Point(110, 5);
            this.UI020102.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.UI020102.Name = "UI020102";
            this.UI020102.Size = new System.Drawing.Size(90, 32);
            this.UI020102.TabIndex = 0;
            this.UI020102.Text = "添加图片";
            this.UI020102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI020102.Click += new System.EventHandler(this.UI020102_Click);
            // 
            // UI020103
            // 
            this.UI020103._BackColor = System.Drawing.Color.White;
            this.UI020103._Border = 1;
            this.UI020103._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020103._Radius = 10;
            this.UI020103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI020103.BackColor = System.Drawing.Color.Transparent;
            this.UI020103.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020103.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020103.Location = new System.Drawing.Point(10, 42);
            this.UI020103.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.UI020103.Name = "UI020103";
            this.UI020103.Size = new System.Drawing.Size(90, 32);
            this.UI020103.TabIndex = 0;
            this.UI020103.Text = "添加线条";
            this.UI020103.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI020103.Click += new System.EventHandler(this.UI020103_Click);
            // 
            // UI020104
            // 
            this.UI020104._BackColor = System.Drawing.Color.White;
            this.UI020104._Border = 1;
            this.UI020104._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020104._Radius = 10;
            this.UI020104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI020104.BackColor = System.Drawing.Color.Transparent;
            this.UI020104.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020104.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020104.Location = new System.Drawing.Point(110, 42);
            this.UI020104.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.UI020104.Name = "UI020104";
            this.UI020104.Size = new System.Drawing.Size(90, 32);
            this.UI020104.TabIndex = 0;
            this.UI020104.Text = "添加边框";
            this.UI020104.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI020104.Click += new System.EventHandler(this.UI020104_Click);
            // 
            // UI020105
            // 
            this.UI020105._BackColor = System.Drawing.Color.White;
            this.UI020105._Border = 1;
            this.UI020105._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020105._Radius = 10;
            this.UI020105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI020105.BackColor = System.Drawing.Color.Transparent;
            this.UI020105.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI020105.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI020105.Location = new System.Drawing.Point(10, 79);
            this.UI020105.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.UI020105.Name = "UI020105";
            this.UI020105.Size = new System.Drawing.Size(190, 32);
            this.UI020105.TabIndex = 0;
            this.UI020105.Text = "添加货币符号";
            this.UI020105.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI020105.Click += new System.EventHandler(this.UI020105_Click);
            // 
            // UI0200
            // 
            this.UI0200.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI0200.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI0200.Location = new System.Drawing.Point(0, 84);
            this.UI0200.Name = "UI0200";
            this.UI0200.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI0200.Size = new System.Drawing.Size(210, 44);
            this.UI0200.TabIndex = 0;
            this.UI0200.Text = "商品项目";
            this.UI0200.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0402
            // 
            this.UI0402.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0402.BackColor = System.Drawing.Color.Transparent;
            this.UI0402.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI0402.Location = new System.Drawing.Point(875, 116);
            this.UI0402.Name = "UI0402";
            this.UI0402.Size = new System.Drawing.Size(33, 88);
            this.UI0402.TabIndex = 0;
            this.UI0402.ClickChanged += new System.EventHandler(this.UI0402_Click);
            // 
            // UI0101
            // 
            this.UI0101.BackColor = System.Drawing.Color.White;
            this.UI0101.Controls.Add(this.btnMode);
            this.UI0101.Controls.Add(this.btnPaper);
            this.UI0101.Controls.Add(this.lblLines);
            this.UI0101.Controls.Add(this.btnExport);
            this.UI0101.Controls.Add(this.btnImport);
            this.UI0101.Controls.Add(this.btnView);
            this.UI0101.Controls.Add(this.btnCopy);
            this.UI0101.Controls.Add(this.btnSave);
            this.UI0101.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI0101.Location = new System.Drawing.Point(0, 40);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(1240, 44);
            this.UI0101.TabIndex = 0;
            // 
            // btnMode
            // 
            this.btnMode.BackColor = System.Drawing.Color.Transparent;
            this.btnMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMode.Items = null;
            this.btnMode.Line = false;
            this.btnMode.Location = new System.Drawing.Point(300, 5);
            this.btnMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new System.Drawing.Size(200, 34);
            this.btnMode.TabIndex = 0;
            this.btnMode.Title = "模式";
            this.btnMode.TitleWidth = 50;
            this.btnMode.Value = null;
            this.btnMode.Visible = false;
            this.btnMode.TextValueChanged += new System.EventHandler(this.BtnMode_TextValueChanged);
            // 
            // btnPaper
            // 
            this.btnPaper._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnPaper._Border = 0;
            this.btnPaper._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnPaper._Radius = 10;
            this.btnPaper.AccessibleName = "1020, 7";
            this.btnPaper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPaper.BackColor = System.Drawing.Color.Transparent;
            this.btnPaper.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPaper.ForeColor = System.Drawing.Color.White;
            this.btnPaper.Image = global::JalriMex.UI.Properties.Resources.btnPaper;
            this.btnPaper.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaper.Location = new System.Drawing.Point(970, 6);
            this.btnPaper.Name = "btnPaper";
            this.btnPaper.Size = new System.Drawing.Size(80, 32);
            this.btnPaper.TabIndex = 0;
            this.btnPaper.Text = "标签纸(B)";
            this.btnPaper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaper.Click += new System.EventHandler(this.BtnPaper_Click);
            // 
            // lblLines
            // 
            this.lblLines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.lblLines.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLines.Location = new System.Drawing.Point(0, 43);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(1240, 1);
            this.lblLines.TabIndex = 0;
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(1240, 40);
            this.UI01.TabIndex = 0;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCopy1
            // 
            this.labelCopy1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCopy1.BackColor = System.Drawing.Color.White;
            this.labelCopy1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.labelCopy1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelCopy1.Location = new System.Drawing.Point(910, 213);
            this.labelCopy1.Name = "labelCopy1";
            this.labelCopy1.Size = new System.Drawing.Size(145, 128);
            this.labelCopy1.TabIndex = 0;
            this.labelCopy1.Visible = false;
            // 
            // FrmLabelDesign
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1240, 750);
            this.Controls.Add(this.labelCopy1);
            this.Controls.Add(this.UI0101);
            this.Controls.Add(this.UI0402);
            this.Controls.Add(this.UI05);
            this.Controls.Add(this.UI0201);
            this.Controls.Add(this.UI0500);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI0200);
            this.Controls.Add(this.btnZoom);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI01);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FrmLabelDesign";
            this.Text = "标签设计";
            this.UI05.ResumeLayout(false);
            this.UI0503.ResumeLayout(false);
            this.UI0501.ResumeLayout(false);
            this.UI0502.ResumeLayout(false);
            this.UI0504.ResumeLayout(false);
            this.UI0201.ResumeLayout(false);
            this.UI0101.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
