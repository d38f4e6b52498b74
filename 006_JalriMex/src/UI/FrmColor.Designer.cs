namespace JalriMex.UI
{
    partial class FrmColor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Cyotek.Windows.Forms.ColorEditorManager colorEditorManager1;
        private Cyotek.Windows.Forms.ColorEditor colorEditor1;
        private Cyotek.Windows.Forms.ColorGrid colorGrid1;
        private Cyotek.Windows.Forms.ColorWheel colorWheel1;
        private System.Windows.Forms.FlowLayoutPanel UI02;
        private System.Windows.Forms.Panel UI01;
        private System.Windows.Forms.LabelEx UI0108;
        private System.Windows.Forms.LabelEx UI0101;
        private System.Windows.Forms.TitleEx titleEx1;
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
            this.colorEditorManager1 = new Cyotek.Windows.Forms.ColorEditorManager();
            this.colorEditor1 = new Cyotek.Windows.Forms.ColorEditor();
            this.colorGrid1 = new Cyotek.Windows.Forms.ColorGrid();
            this.colorWheel1 = new Cyotek.Windows.Forms.ColorWheel();
            this.UI01 = new System.Windows.Forms.Panel();
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0101 = new System.Windows.Forms.LabelEx();
            this.UI0108 = new System.Windows.Forms.LabelEx();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.UI01.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorEditorManager1
            // 
            this.colorEditorManager1.ColorEditor = this.colorEditor1;
            this.colorEditorManager1.ColorGrid = this.colorGrid1;
            this.colorEditorManager1.ColorWheel = this.colorWheel1;
            // 
            // colorEditor1
            // 
            this.colorEditor1.Location = new System.Drawing.Point(10, 199);
            this.colorEditor1.Margin = new System.Windows.Forms.Padding(0);
            this.colorEditor1.Name = "colorEditor1";
            this.colorEditor1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.colorEditor1.Padding = new System.Windows.Forms.Padding(1);
            this.colorEditor1.Size = new System.Drawing.Size(530, 176);
            this.colorEditor1.TabIndex = 0;
            // 
            // colorGrid1
            // 
            this.colorGrid1.Location = new System.Drawing.Point(10, 12);
            this.colorGrid1.Name = "colorGrid1";
            this.colorGrid1.ShowCustomColors = false;
            this.colorGrid1.Size = new System.Drawing.Size(247, 142);
            this.colorGrid1.TabIndex = 0;
            // 
            // colorWheel1
            // 
            this.colorWheel1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorWheel1.Location = new System.Drawing.Point(293, 12);
            this.colorWheel1.Name = "colorWheel1";
            this.colorWheel1.Size = new System.Drawing.Size(247, 142);
            this.colorWheel1.TabIndex = 0;
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Controls.Add(this.colorEditor1);
            this.UI01.Controls.Add(this.colorGrid1);
            this.UI01.Controls.Add(this.colorWheel1);
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Controls.Add(this.UI0108);
            this.UI01.Controls.Add(this.UI02);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI01.Location = new System.Drawing.Point(0, 40);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(550, 426);
            this.UI01.TabIndex = 3;
            // 
            // UI02
            // 
            this.UI02.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI02.Location = new System.Drawing.Point(0, 0);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(550, 370);
            this.UI02.TabIndex = 0;
            // 
            // UI0101
            // 
            this.UI0101._BackColor = System.Drawing.Color.Transparent;
            this.UI0101._Border = 1;
            this.UI0101._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0101._Radius = 10;
            this.UI0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0101.BackColor = System.Drawing.Color.Transparent;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0101.Location = new System.Drawing.Point(330, 380);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(100, 34);
            this.UI0101.TabIndex = 8;
            this.UI0101.Text = "取消(Esc)";
            this.UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0101.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // UI0108
            // 
            this.UI0108._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0108._Border = 0;
            this.UI0108._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0108._Radius = 10;
            this.UI0108.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0108.BackColor = System.Drawing.Color.Transparent;
            this.UI0108.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0108.ForeColor = System.Drawing.Color.White;
            this.UI0108.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0108.Location = new System.Drawing.Point(440, 380);
            this.UI0108.Name = "UI0108";
            this.UI0108.Size = new System.Drawing.Size(100, 34);
            this.UI0108.TabIndex = 3;
            this.UI0108.Text = "确定(Enter)";
            this.UI0108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0108.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.White;
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.titleEx1.Image = null;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(550, 40);
            this.titleEx1.TabIndex = 4;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmColor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(550, 466);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.titleEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmColor";
            this.Text = "选择颜色";
            this.UI01.ResumeLayout(false);
            this.UI01.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
