namespace JalriMex.UI
{
    partial class FrmPriceLabelAdd
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Panel lblBottom;
        public System.Windows.Forms.Panel lblLabel;
        public System.Windows.Forms.LabelEx btnCancel;
        public System.Windows.Forms.LabelEx btnConfirm;
        public System.Windows.Forms.ColorPanel labelBackColor;
        public System.Windows.Forms.NumericBoxEx labelWidth;
        public System.Windows.Forms.NumericBoxEx labelHeight;
        public System.Windows.Forms.TextBoxEx labelName;
        public System.Windows.Forms.TitleEx titleEx1;
        public System.Windows.Forms.ComboBoxEx labelEslSize;
        public System.Windows.Forms.ComboBoxEx labelEslColor;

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
            this.labelBackColor = new System.Windows.Forms.ColorPanel();
            this.labelEslSize = new System.Windows.Forms.ComboBoxEx();
            this.labelWidth = new System.Windows.Forms.NumericBoxEx();
            this.labelEslColor = new System.Windows.Forms.ComboBoxEx();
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
            this.lblBottom.Location = new System.Drawing.Point(0, 272);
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
            this.lblLabel.Controls.Add(this.labelBackColor);
            this.lblLabel.Controls.Add(this.labelEslSize);
            this.lblLabel.Controls.Add(this.labelWidth);
            this.lblLabel.Controls.Add(this.labelEslColor);
            this.lblLabel.Controls.Add(this.labelHeight);
            this.lblLabel.Controls.Add(this.labelName);
            this.lblLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabel.Location = new System.Drawing.Point(0, 40);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(570, 232);
            this.lblLabel.TabIndex = 2;
            // 
            // labelBackColor
            // 
            this.labelBackColor.Back = System.Drawing.Color.White;
            this.labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.labelBackColor.ColorType = 3;
            this.labelBackColor.Location = new System.Drawing.Point(412, 32);
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Size = new System.Drawing.Size(146, 34);
            this.labelBackColor.TabIndex = 1;
            this.labelBackColor.TabStop = false;
            this.labelBackColor.Title = "背景色";
            this.labelBackColor.TitleWidth = 60;
            this.labelBackColor.Value = System.Drawing.Color.White;
            // 
            // labelEslSize
            // 
            this.labelEslSize.BackColor = System.Drawing.Color.White;
            this.labelEslSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEslSize.Items = null;
            this.labelEslSize.Line = false;
            this.labelEslSize.Location = new System.Drawing.Point(26, 86);
            this.labelEslSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelEslSize.Name = "labelEslSize";
            this.labelEslSize.Size = new System.Drawing.Size(234, 34);
            this.labelEslSize.TabIndex = 0;
            this.labelEslSize.Title = "尺寸：";
            this.labelEslSize.TitleWidth = 85;
            this.labelEslSize.Value = null;
            this.labelEslSize.Visible = false;
            // 
            // labelWidth
            // 
            this.labelWidth.BackColor = System.Drawing.Color.White;
            this.labelWidth.Location = new System.Drawing.Point(26, 140);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(234, 34);
            this.labelWidth.TabIndex = 0;
            this.labelWidth.Title = "宽度：";
            this.labelWidth.TitleWidth = 85;
            this.labelWidth.Unit = "px";
            this.labelWidth.Value = new decimal(new int[] { 800, 0, 0, 0 });
            // 
            // labelEslColor
            // 
            this.labelEslColor.BackColor = System.Drawing.Color.White;
            this.labelEslColor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEslColor.Items = null;
            this.labelEslColor.Line = false;
            this.labelEslColor.Location = new System.Drawing.Point(324, 86);
            this.labelEslColor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelEslColor.Name = "labelEslColor";
            this.labelEslColor.Size = new System.Drawing.Size(234, 34);
            this.labelEslColor.TabIndex = 0;
            this.labelEslColor.Title = "颜色：";
            this.labelEslColor.TitleWidth = 85;
            this.labelEslColor.Value = null;
            this.labelEslColor.Visible = false;
            // 
            // labelHeight
            // 
            this.labelHeight.BackColor = System.Drawing.Color.White;
            this.labelHeight.Location = new System.Drawing.Point(324, 140);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(234, 34);
            this.labelHeight.TabIndex = 0;
            this.labelHeight.Title = "高度：";
            this.labelHeight.TitleWidth = 85;
            this.labelHeight.Unit = "px";
            this.labelHeight.Value = new decimal(new int[] { 1280, 0, 0, 0 });
            // 
            // labelName
            // 
            this.labelName.BackColor = System.Drawing.Color.White;
            this.labelName.Button = false;
            this.labelName.Empty = false;
            this.labelName.Keyboard = false;
            this.labelName.Location = new System.Drawing.Point(26, 32);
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
            this.labelName.Value = "10.1寸价签模板";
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
            // FrmPriceLabelAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(570, 316);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.titleEx1);
            this.Controls.Add(this.lblBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPriceLabelAdd";
            this.Text = "新增价签模板";
            this.lblBottom.ResumeLayout(false);
            this.lblLabel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
