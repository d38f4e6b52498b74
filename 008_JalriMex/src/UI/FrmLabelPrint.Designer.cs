namespace JalriMex.UI
{
    partial class FrmLabelPrint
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
            this.UI02 = new System.Windows.Forms.ScalePanel();
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI0308 = new System.Windows.Forms.ComboBoxEx();
            this.UI0304 = new System.Windows.Forms.Label();
            this.UI0302 = new System.Windows.Forms.LabelEx();
            this.UI0303 = new System.Windows.Forms.LabelEx();
            this.UI0307 = new System.Windows.Forms.LabelEx();
            this.UI0306 = new System.Windows.Forms.ComboBoxEx();
            this.UI0100 = new System.Windows.Forms.Label();
            this.UI00 = new System.Windows.Forms.Panel();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.UI03.SuspendLayout();
            this.UI00.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI02
            // 
            this.UI02._mmtopixels = 1F;
            this.UI02._multiple = 1F;
            this.UI02._RuleColor = System.Drawing.Color.White;
            this.UI02.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI02.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02.Location = new System.Drawing.Point(0, 0);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1000, 526);
            this.UI02.TabIndex = 0;
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Controls.Add(this.UI0308);
            this.UI03.Controls.Add(this.UI0304);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Controls.Add(this.UI0303);
            this.UI03.Controls.Add(this.UI0307);
            this.UI03.Controls.Add(this.UI0306);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI03.Location = new System.Drawing.Point(0, 570);
            this.UI03.Name = "UI03";
            this.UI03.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI03.Size = new System.Drawing.Size(1000, 50);
            this.UI03.TabIndex = 0;
            // 
            // UI0308
            // 
            this.UI0308.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.UI0308.BackColor = System.Drawing.Color.Transparent;
            this.UI0308.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0308.Items = null;
            this.UI0308.Line = false;
            this.UI0308.Location = new System.Drawing.Point(398, 6);
            this.UI0308.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.UI0308.Name = "UI0308";
            this.UI0308.Size = new System.Drawing.Size(180, 34);
            this.UI0308.TabIndex = 0;
            this.UI0308.Title = "旋转角度：";
            this.UI0308.TitleWidth = 68;
            this.UI0308.Value = null;
            this.UI0308.TextValueChanged += new System.EventHandler(this.UI0308_CheckedChanged);
            // 
            // UI0304
            // 
            this.UI0304.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.UI0304.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0304.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0304.Location = new System.Drawing.Point(210, 13);
            this.UI0304.Name = "UI0304";
            this.UI0304.Size = new System.Drawing.Size(191, 20);
            this.UI0304.TabIndex = 0;
            this.UI0304.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0302
            // 
            this.UI0302._BackColor = System.Drawing.Color.Gainsboro;
            this.UI0302._Border = 0;
            this.UI0302._BorderColor = System.Drawing.Color.Gainsboro;
            this.UI0302._Radius = 10;
            this.UI0302.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.UI0302.BackColor = System.Drawing.Color.Transparent;
            this.UI0302.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI0302.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0302.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0302.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0302.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0302.Location = new System.Drawing.Point(10, 6);
            this.UI0302.Name = "UI010302";
            this.UI0302.Size = new System.Drawing.Size(90, 34);
            this.UI0302.TabIndex = 0;
            this.UI0302.Text = "上一页";
            this.UI0302.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0302.Click += new System.EventHandler(this.UI0302_Click);
            // 
            // UI0303
            // 
            this.UI0303._BackColor = System.Drawing.Color.Gainsboro;
            this.UI0303._Border = 0;
            this.UI0303._BorderColor = System.Drawing.Color.Gainsboro;
            this.UI0303._Radius = 10;
            this.UI0303.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.UI0303.BackColor = System.Drawing.Color.Transparent;
            this.UI0303.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI0303.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0303.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0303.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0303.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0303.Location = new System.Drawing.Point(110, 6);
            this.UI0303.Name = "UI0303";
            this.UI0303.Size = new System.Drawing.Size(90, 34);
            this.UI0303.TabIndex = 0;
            this.UI0303.Text = "下一页";
            this.UI0303.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0303.Click += new System.EventHandler(this.UI0303_Click);
            // 
            // UI0307
            // 
            this.UI0307._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0307._Border = 0;
            this.UI0307._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0307._Radius = 10;
            this.UI0307.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.UI0307.BackColor = System.Drawing.Color.Transparent;
            this.UI0307.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0307.ForeColor = System.Drawing.Color.White;
            this.UI0307.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0307.Location = new System.Drawing.Point(892, 6);
            this.UI0307.Name = "UI0307";
            this.UI0307.Size = new System.Drawing.Size(98, 34);
            this.UI0307.TabIndex = 0;
            this.UI0307.Text = "打印(Enter)";
            this.UI0307.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0307.Click += new System.EventHandler(this.UI0307_Click);
            // 
            // UI0306
            // 
            this.UI0306.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.UI0306.BackColor = System.Drawing.Color.Transparent;
            this.UI0306.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0306.Items = null;
            this.UI0306.Line = false;
            this.UI0306.Location = new System.Drawing.Point(580, 6);
            this.UI0306.Margin = new System.Windows.Forms.Padding(5);
            this.UI0306.Name = "UI0306";
            this.UI0306.Size = new System.Drawing.Size(300, 34);
            this.UI0306.TabIndex = 0;
            this.UI0306.Title = "选择打印机：";
            this.UI0306.TitleWidth = 93;
            this.UI0306.Value = null;
            // 
            // UI0100
            // 
            this.UI0100.Location = new System.Drawing.Point(0, 0);
            this.UI0100.Name = "UI0100";
            this.UI0100.Size = new System.Drawing.Size(100, 23);
            this.UI0100.TabIndex = 0;
            // 
            // UI00
            // 
            this.UI00.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.UI00.AutoScroll = true;
            this.UI00.Controls.Add(this.UI02);
            this.UI00.Location = new System.Drawing.Point(0, 41);
            this.UI00.Name = "UI00";
            this.UI00.Size = new System.Drawing.Size(1000, 530);
            this.UI00.TabIndex = 0;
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
            this.titleEx1.Size = new System.Drawing.Size(1000, 40);
            this.titleEx1.TabIndex = 0;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmLabelPrint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.titleEx1);
            this.Controls.Add(this.UI00);
            this.Controls.Add(this.UI03);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FrmLabelPrint";
            this.Text = "打印标签";
            this.Load += new System.EventHandler(this.FrmLabelPrint_Load);
            this.Resize += new System.EventHandler(this.FrmLabelPrint_Resize);
            this.UI03.ResumeLayout(false);
            this.UI00.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ScalePanel UI02;
        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.Label UI0100;
        private System.Windows.Forms.Label UI0304;
        private System.Windows.Forms.LabelEx UI0302;
        private System.Windows.Forms.LabelEx UI0303;
        private System.Windows.Forms.ComboBoxEx UI0306;
        private System.Windows.Forms.LabelEx UI0307;
        private System.Windows.Forms.Panel UI00;
        private System.Windows.Forms.ComboBoxEx UI0308;
        private System.Windows.Forms.TitleEx titleEx1;
    }
}
