namespace JalriMex.UI
{
    partial class FrmLabelPaper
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0203 = new System.Windows.Forms.TextBoxEx();
            this.UI0202 = new System.Windows.Forms.TextBoxEx();
            this.UI0204 = new System.Windows.Forms.TextBoxEx();
            this.UI0205 = new System.Windows.Forms.LabelEx();
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI031 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0302 = new System.Windows.Forms.Panel();
            this.UI06 = new System.Windows.Forms.LabelEx();
            this.UI05 = new System.Windows.Forms.LabelEx();
            this.UI030203 = new System.Windows.Forms.Label();
            this.UI030201 = new System.Windows.Forms.LabelEx();
            this.UI030202 = new System.Windows.Forms.LabelEx();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI0101 = new System.Windows.Forms.Label();
            this.UI02.SuspendLayout();
            this.UI03.SuspendLayout();
            this.UI0302.SuspendLayout();
            this.UI01.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI02
            // 
            this.UI02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Location = new System.Drawing.Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1240, 49);
            this.UI02.TabIndex = 0;
            // 
            // UI0203
            // 
            this.UI0203.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0203.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI0203.Empty = false;
            this.UI0203.Keyboard = false;
            this.UI0203.Location = new System.Drawing.Point(797, 10);
            this.UI0203.Name = "UI0203";
            this.UI0203.PasswordChar = '\0';
            this.UI0203.Prompt = "标签纸高度(mm)";
            this.UI0203.ReadOnly = false;
            this.UI0203.Size = new System.Drawing.Size(168, 34);
            this.UI0203.TabIndex = 4;
            this.UI0203.Title = "高度";
            this.UI0203.TitleWidth = 37;
            this.UI0203.Value = "";
            // 
            // UI0202
            // 
            this.UI0202.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0202.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI0202.Empty = false;
            this.UI0202.Keyboard = false;
            this.UI0202.Location = new System.Drawing.Point(617, 10);
            this.UI0202.Name = "UI0202";
            this.UI0202.PasswordChar = '\0';
            this.UI0202.Prompt = "标签纸宽度(mm)";
            this.UI0202.ReadOnly = false;
            this.UI0202.Size = new System.Drawing.Size(168, 34);
            this.UI0202.TabIndex = 3;
            this.UI0202.Title = "宽度";
            this.UI0202.TitleWidth = 37;
            this.UI0202.Value = "";
            // 
            // UI0204
            // 
            this.UI0204.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0204.BackColor = System.Drawing.Color.White;
            this.UI0204.Empty = false;
            this.UI0204.Keyboard = false;
            this.UI0204.Location = new System.Drawing.Point(974, 10);
            this.UI0204.Name = "UI0204";
            this.UI0204.PasswordChar = '\0';
            this.UI0204.Prompt = "请输入标签纸名称";
            this.UI0204.ReadOnly = false;
            this.UI0204.Size = new System.Drawing.Size(190, 34);
            this.UI0204.TabIndex = 2;
            this.UI0204.Title = "";
            this.UI0204.TitleWidth = 0;
            this.UI0204.Value = "";
            // 
            // UI0205
            // 
            this.UI0205._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0205._Border = 0;
            this.UI0205._BorderColor = System.Drawing.Color.Transparent;
            this.UI0205._Radius = 10;
            this.UI0205.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0205.BackColor = System.Drawing.Color.Transparent;
            this.UI0205.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0205.ForeColor = System.Drawing.Color.White;
            this.UI0205.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0205.Location = new System.Drawing.Point(1160, 10);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new System.Drawing.Size(70, 34);
            this.UI0205.TabIndex = 1;
            this.UI0205.Text = "查询";
            this.UI0205.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0205.Click += new System.EventHandler(this.UI0205_Click);
            // 
            // UI03
            // 
            this.UI03.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Controls.Add(this.UI031);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Location = new System.Drawing.Point(0, 89);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(1240, 663);
            this.UI03.TabIndex = 0;
            // 
            // UI031
            // 
            this.UI031.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI031.BackgroundImage = global::JalriMex.UI.Properties.Resources.loadNotData;
            this.UI031.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI031.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI031.Location = new System.Drawing.Point(0, 0);
            this.UI031.Name = "UI031";
            this.UI031.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.UI031.Size = new System.Drawing.Size(1240, 614);
            this.UI031.TabIndex = 0;
            // 
            // UI0302
            // 
            this.UI0302.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI0302.Controls.Add(this.UI06);
            this.UI0302.Controls.Add(this.UI05);
            this.UI0302.Controls.Add(this.UI030203);
            this.UI0302.Controls.Add(this.UI030201);
            this.UI0302.Controls.Add(this.UI030202);
            this.UI0302.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI0302.Location = new System.Drawing.Point(0, 614);
            this.UI0302.Name = "UI010302";
            this.UI0302.Size = new System.Drawing.Size(1240, 49);
            this.UI0302.TabIndex = 0;
            // 
            // UI06
            // 
            this.UI06._BackColor = System.Drawing.Color.White;
            this.UI06._Border = 1;
            this.UI06._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI06._Radius = 10;
            this.UI06.AccessibleName = "1020, 7";
            this.UI06.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UI06.BackColor = System.Drawing.Color.Transparent;
            this.UI06.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI06.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI06.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI06.Location = new System.Drawing.Point(510, 5);
            this.UI06.Name = "UI06";
            this.UI06.Size = new System.Drawing.Size(100, 34);
            this.UI06.TabIndex = 15;
            this.UI06.Text = "不使用标签纸";
            this.UI06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI06.Click += new System.EventHandler(this.UI06_Click);
            // 
            // UI05
            // 
            this.UI05._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI05._Border = 0;
            this.UI05._BorderColor = System.Drawing.Color.Transparent;
            this.UI05._Radius = 10;
            this.UI05.AccessibleName = "1020, 7";
            this.UI05.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UI05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI05.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI05.ForeColor = System.Drawing.Color.White;
            this.UI05.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI05.Location = new System.Drawing.Point(630, 5);
            this.UI05.Name = "UI05";
            this.UI05.Size = new System.Drawing.Size(100, 34);
            this.UI05.TabIndex = 14;
            this.UI05.Text = "使用标签纸";
            this.UI05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI05.Click += new System.EventHandler(this.BtnUse_Click);
            // 
            // UI030203
            // 
            this.UI030203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI030203.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.UI030203.Location = new System.Drawing.Point(820, 5);
            this.UI030203.Name = "UI030203";
            this.UI030203.Size = new System.Drawing.Size(208, 34);
            this.UI030203.TabIndex = 4;
            this.UI030203.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI030201
            // 
            this.UI030201._BackColor = System.Drawing.Color.Gainsboro;
            this.UI030201._Border = 1;
            this.UI030201._BorderColor = System.Drawing.Color.Transparent;
            this.UI030201._Radius = 10;
            this.UI030201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI030201.BackColor = System.Drawing.Color.Transparent;
            this.UI030201.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI030201.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI030201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI030201.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.UI030201.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI030201.Location = new System.Drawing.Point(1040, 5);
            this.UI030201.Name = "UI030201";
            this.UI030201.Size = new System.Drawing.Size(90, 34);
            this.UI030201.TabIndex = 3;
            this.UI030201.Text = "上一页";
            this.UI030201.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI030201.Click += new System.EventHandler(this.UI030201_Click);
            // 
            // UI030202
            // 
            this.UI030202._BackColor = System.Drawing.Color.Gainsboro;
            this.UI030202._Border = 0;
            this.UI030202._BorderColor = System.Drawing.Color.Transparent;
            this.UI030202._Radius = 10;
            this.UI030202.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI030202.BackColor = System.Drawing.Color.Transparent;
            this.UI030202.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI030202.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI030202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI030202.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.UI030202.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI030202.Location = new System.Drawing.Point(1140, 5);
            this.UI030202.Name = "UI030202";
            this.UI030202.Size = new System.Drawing.Size(90, 34);
            this.UI030202.TabIndex = 3;
            this.UI030202.Text = "下一页";
            this.UI030202.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI030202.Click += new System.EventHandler(this.UI030202_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(1240, 40);
            this.UI01.TabIndex = 1;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0101
            // 
            this.UI0101.BackColor = System.Drawing.Color.Transparent;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(77)))), ((int)(((byte)(125)))));
            this.UI0101.Location = new System.Drawing.Point(113, 13);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(229, 20);
            this.UI0101.TabIndex = 2;
            this.UI0101.Text = "(标签背景仅供设计辅助，不作打印)";
            // 
            // FrmLabelPaper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(1240, 750);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MinimizeBox = false;
            this.Name = "FrmLabelPaper";
            this.Text = "选择标签纸";
            this.Load += new System.EventHandler(this.FrmLabelPaper_Load);
            this.UI02.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.UI0302.ResumeLayout(false);
            this.UI01.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.FlowLayoutPanel UI031;
        private System.Windows.Forms.Panel UI0302;
        private System.Windows.Forms.LabelEx UI030201;
        private System.Windows.Forms.LabelEx UI030202;
        private System.Windows.Forms.Label UI030203;
        private System.Windows.Forms.TextBoxEx UI0204;
        private System.Windows.Forms.LabelEx UI0205;
        private System.Windows.Forms.LabelEx UI05;
        private System.Windows.Forms.TitleEx UI01;
        private System.Windows.Forms.Label UI0101;
        private System.Windows.Forms.TextBoxEx UI0203;
        private System.Windows.Forms.TextBoxEx UI0202;
        private System.Windows.Forms.LabelEx UI06;
    }
}
