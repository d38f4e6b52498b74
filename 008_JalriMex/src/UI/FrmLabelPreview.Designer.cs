namespace JalriMex.UI
{
    partial class FrmLabelPreview
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UI02 = new System.Windows.Forms.ScalePanel();
            this.UI03 = new System.Windows.Forms.Panel();
            this.btnLayout = new System.Windows.Forms.ComboBoxEx();
            this.UI0302 = new System.Windows.Forms.LabelEx();
            this.UI0303 = new System.Windows.Forms.LabelEx();
            this.UI0301 = new System.Windows.Forms.LabelEx();
            this.UI0304 = new System.Windows.Forms.Label();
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
            this.UI02.Location = new System.Drawing.Point(0, 0);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1200, 610);
            this.UI02.TabIndex = 0;
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Controls.Add(this.btnLayout);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Controls.Add(this.UI0303);
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Controls.Add(this.UI0304);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI03.Location = new System.Drawing.Point(0, 650);
            this.UI03.Name = "UI03";
            this.UI03.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI03.Size = new System.Drawing.Size(1200, 50);
            this.UI03.TabIndex = 0;
            // 
            // btnLayout
            // 
            this.btnLayout.BackColor = System.Drawing.Color.Transparent;
            this.btnLayout.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLayout.Items = null;
            this.btnLayout.Line = false;
            this.btnLayout.Location = new System.Drawing.Point(354, 6);
            this.btnLayout.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnLayout.Name = "UI050105";
            this.btnLayout.Size = new System.Drawing.Size(240, 34);
            this.btnLayout.TabIndex = 0;
            this.btnLayout.Title = "缩放比例：";
            this.btnLayout.TitleWidth = 68;
            this.btnLayout.Value = null;
            this.btnLayout.TextValueChanged += new System.EventHandler(this.BtnLayout_TextValueChanged);
            // 
            // UI0302
            // 
            this.UI0302._BackColor = System.Drawing.Color.Gainsboro;
            this.UI0302._Border = 0;
            this.UI0302._BorderColor = System.Drawing.Color.Gainsboro;
            this.UI0302._Radius = 10;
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
            // UI0301
            // 
            this.UI0301._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0301._Border = 0;
            this.UI0301._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0301._Radius = 10;
            this.UI0301.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0301.BackColor = System.Drawing.Color.Transparent;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.ForeColor = System.Drawing.Color.White;
            this.UI0301.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0301.Location = new System.Drawing.Point(1092, 6);
            this.UI0301.Name = "UI010301";
            this.UI0301.Size = new System.Drawing.Size(98, 34);
            this.UI0301.TabIndex = 0;
            this.UI0301.Text = "返回(Esc)";
            this.UI0301.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0301.Click += new System.EventHandler(this.UI0301_Click);
            // 
            // UI0304
            // 
            this.UI0304.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0304.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0304.Location = new System.Drawing.Point(210, 13);
            this.UI0304.Name = "UI0304";
            this.UI0304.Size = new System.Drawing.Size(141, 20);
            this.UI0304.TabIndex = 0;
            this.UI0304.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.UI00.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI00.AutoScroll = true;
            this.UI00.Controls.Add(this.UI02);
            this.UI00.Location = new System.Drawing.Point(0, 40);
            this.UI00.Name = "UI00";
            this.UI00.Size = new System.Drawing.Size(1200, 610);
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
            this.titleEx1.Size = new System.Drawing.Size(1200, 40);
            this.titleEx1.TabIndex = 0;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmLabelPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.titleEx1);
            this.Controls.Add(this.UI00);
            this.Controls.Add(this.UI03);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FrmLabelPreview";
            this.Text = "模板预览";
            this.Load += new System.EventHandler(this.FrmLabelPreview_Load);
            this.Resize += new System.EventHandler(this.FrmLabelPreview_Resize);
            this.UI03.ResumeLayout(false);
            this.UI00.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ScalePanel UI02;
        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.Label UI0100;
        private System.Windows.Forms.LabelEx UI0301;
        private System.Windows.Forms.Label UI0304;
        private System.Windows.Forms.LabelEx UI0302;
        private System.Windows.Forms.LabelEx UI0303;
        private System.Windows.Forms.Panel UI00;
        private System.Windows.Forms.TitleEx titleEx1;
        private System.Windows.Forms.ComboBoxEx btnLayout;
    }
}
