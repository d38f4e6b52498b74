namespace JalriMex.UI
{
    partial class FrmPopLabelAdd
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
            this.lblBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.LabelEx();
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.lblLabel = new System.Windows.Forms.Panel();
            this.labelDirection = new System.Windows.Forms.ComboBoxEx();
            this.labelSize = new System.Windows.Forms.ComboBoxEx();
            this.labelBackColor = new System.Windows.Forms.ColorPanel();
            this.labelWidth = new System.Windows.Forms.NumericBoxEx();
            this.labelHeight = new System.Windows.Forms.NumericBoxEx();
            this.labelName = new System.Windows.Forms.TextBoxEx();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.lblBottom.SuspendLayout();
            this.lblLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBottom
            // 
            this.lblBottom.Controls.Add(this.btnCancel);
            this.lblBottom.Controls.Add(this.btnConfirm);
            this.lblBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBottom.Location = new System.Drawing.Point(0, 256);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(570, 44);
            this.lblBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel._Radius = 10;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel.Location = new System.Drawing.Point(370, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 34);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnConfirm._Radius = 10;
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirm.Location = new System.Drawing.Point(470, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 34);
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // lblLabel
            // 
            this.lblLabel.Controls.Add(this.labelDirection);
            this.lblLabel.Controls.Add(this.labelSize);
            this.lblLabel.Controls.Add(this.labelBackColor);
            this.lblLabel.Controls.Add(this.labelWidth);
            this.lblLabel.Controls.Add(this.labelHeight);
            this.lblLabel.Controls.Add(this.labelName);
            this.lblLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabel.Location = new System.Drawing.Point(0, 40);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(570, 216);
            this.lblLabel.TabIndex = 2;
            // 
            // labelDirection
            // 
            this.labelDirection.BackColor = System.Drawing.Color.White;
            this.labelDirection.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelDirection.Items = null;
            this.labelDirection.Line = false;
            this.labelDirection.Location = new System.Drawing.Point(324, 93);
            this.labelDirection.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(234, 34);
            this.labelDirection.TabIndex = 2;
            this.labelDirection.Title = "方向：";
            this.labelDirection.TitleWidth = 85;
            this.labelDirection.Value = null;
            this.labelDirection.TextValueChanged += new System.EventHandler(this.LabelDirection_TextValueChanged);
            // 
            // labelSize
            // 
            this.labelSize.BackColor = System.Drawing.Color.White;
            this.labelSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelSize.Items = null;
            this.labelSize.Line = false;
            this.labelSize.Location = new System.Drawing.Point(26, 93);
            this.labelSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(234, 34);
            this.labelSize.TabIndex = 2;
            this.labelSize.Title = "尺寸：";
            this.labelSize.TitleWidth = 85;
            this.labelSize.Value = null;
            this.labelSize.TextValueChanged += new System.EventHandler(this.LabelSize_TextValueChanged);
            // 
            // labelBackColor
            // 
            this.labelBackColor.Back = System.Drawing.Color.White;
            this.labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.labelBackColor.Location = new System.Drawing.Point(412, 40);
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Size = new System.Drawing.Size(146, 34);
            this.labelBackColor.TabIndex = 1;
            this.labelBackColor.TabStop = false;
            this.labelBackColor.Title = "背景色";
            this.labelBackColor.TitleWidth = 60;
            this.labelBackColor.Value = System.Drawing.Color.White;
            // 
            // labelWidth
            // 
            this.labelWidth.BackColor = System.Drawing.Color.White;
            this.labelWidth.Location = new System.Drawing.Point(26, 146);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(234, 34);
            this.labelWidth.TabIndex = 0;
            this.labelWidth.Title = "宽度：";
            this.labelWidth.TitleWidth = 85;
            this.labelWidth.Unit = "mm";
            this.labelWidth.Value = new decimal(new int[] {
            210,
            0,
            0,
            0});
            // 
            // labelHeight
            // 
            this.labelHeight.BackColor = System.Drawing.Color.White;
            this.labelHeight.Location = new System.Drawing.Point(324, 146);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(234, 34);
            this.labelHeight.TabIndex = 0;
            this.labelHeight.Title = "高度：";
            this.labelHeight.TitleWidth = 85;
            this.labelHeight.Unit = "mm";
            this.labelHeight.Value = new decimal(new int[] {
            297,
            0,
            0,
            0});
            // 
            // labelName
            // 
            this.labelName.BackColor = System.Drawing.Color.White;
            this.labelName.Button = false;
            this.labelName.Empty = false;
            this.labelName.Keyboard = false;
            this.labelName.Location = new System.Drawing.Point(26, 40);
            this.labelName.Name = "labelName";
            this.labelName.PasswordChar = '\0';
            this.labelName.Prompt = "请输入模板名称";
            this.labelName.ReadOnly = false;
            this.labelName.Required = false;
            this.labelName.Size = new System.Drawing.Size(350, 34);
            this.labelName.TabIndex = 0;
            this.labelName.Title = "*模板名称：";
            this.labelName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelName.TitleWidth = 85;
            this.labelName.Value = "A4纸(297mm×210mm)海报模板";
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.White;
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleEx1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.titleEx1.Image = null;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(570, 40);
            this.titleEx1.TabIndex = 3;
            this.titleEx1.TabStop = false;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmPopLabelAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(570, 300);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.titleEx1);
            this.Controls.Add(this.lblBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPopLabelAdd";
            this.Text = "新增模板";
            this.Load += new System.EventHandler(this.FrmPopLabelAdd_Load);
            this.lblBottom.ResumeLayout(false);
            this.lblLabel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Panel lblBottom;
        public System.Windows.Forms.Panel lblLabel;
        public System.Windows.Forms.LabelEx btnCancel;
        public System.Windows.Forms.LabelEx btnConfirm;
        public System.Windows.Forms.ColorPanel labelBackColor;
        public System.Windows.Forms.NumericBoxEx labelWidth;
        public System.Windows.Forms.NumericBoxEx labelHeight;
        public System.Windows.Forms.TextBoxEx labelName;
        public System.Windows.Forms.TitleEx titleEx1;
        public System.Windows.Forms.ComboBoxEx labelSize;
        public System.Windows.Forms.ComboBoxEx labelDirection;
    }
}
