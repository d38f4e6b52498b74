namespace JalriMex.UI
{
    partial class FrmPopLabelPrint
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
            this.UI03 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.LabelEx();
            this.UI0308 = new System.Windows.Forms.ComboBoxEx();
            this.btnPrint = new System.Windows.Forms.LabelEx();
            this.UI0306 = new System.Windows.Forms.ComboBoxEx();
            this.UI0100 = new System.Windows.Forms.Label();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.UI03.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Controls.Add(this.btnCancel);
            this.UI03.Controls.Add(this.UI0308);
            this.UI03.Controls.Add(this.btnPrint);
            this.UI03.Controls.Add(this.UI0306);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI03.Location = new System.Drawing.Point(0, 40);
            this.UI03.Name = "UI03";
            this.UI03.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI03.Size = new System.Drawing.Size(590, 320);
            this.UI03.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel._Radius = 10;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel.Location = new System.Drawing.Point(370, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 34);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // UI0308
            // 
            this.UI0308.BackColor = System.Drawing.Color.Transparent;
            this.UI0308.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0308.Items = null;
            this.UI0308.Line = false;
            this.UI0308.Location = new System.Drawing.Point(150, 80);
            this.UI0308.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.UI0308.Name = "UI0308";
            this.UI0308.Size = new System.Drawing.Size(290, 34);
            this.UI0308.TabIndex = 0;
            this.UI0308.Title = "打印纸张：";
            this.UI0308.TitleWidth = 100;
            this.UI0308.Value = null;
            this.UI0308.TextValueChanged += new System.EventHandler(this.UI0308_CheckedChanged);
            // 
            // btnPrint
            // 
            this.btnPrint._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnPrint._Border = 0;
            this.btnPrint._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnPrint._Radius = 10;
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(480, 276);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 34);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "打印(Enter)";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Click += new System.EventHandler(this.UI0307_Click);
            // 
            // UI0306
            // 
            this.UI0306.BackColor = System.Drawing.Color.Transparent;
            this.UI0306.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0306.Items = null;
            this.UI0306.Line = false;
            this.UI0306.Location = new System.Drawing.Point(150, 140);
            this.UI0306.Margin = new System.Windows.Forms.Padding(5);
            this.UI0306.Name = "UI0306";
            this.UI0306.Size = new System.Drawing.Size(290, 34);
            this.UI0306.TabIndex = 0;
            this.UI0306.Title = "选择打印机：";
            this.UI0306.TitleWidth = 100;
            this.UI0306.Value = null;
            // 
            // UI0100
            // 
            this.UI0100.Location = new System.Drawing.Point(0, 0);
            this.UI0100.Name = "UI0100";
            this.UI0100.Size = new System.Drawing.Size(100, 23);
            this.UI0100.TabIndex = 0;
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
            this.titleEx1.Size = new System.Drawing.Size(590, 40);
            this.titleEx1.TabIndex = 0;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmPopLabelPrint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(590, 360);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.titleEx1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPopLabelPrint";
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.FrmPopLabelPrint_Load);
            this.Shown += new System.EventHandler(this.FrmPopLabelPrint_Shown);
            this.UI03.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.Label UI0100;
        private System.Windows.Forms.ComboBoxEx UI0306;
        private System.Windows.Forms.LabelEx btnPrint;
        private System.Windows.Forms.ComboBoxEx UI0308;
        private System.Windows.Forms.TitleEx titleEx1;
        public System.Windows.Forms.LabelEx btnCancel;
    }
}
