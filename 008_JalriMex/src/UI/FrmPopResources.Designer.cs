namespace JalriMex.UI
{
    partial class FrmPopResources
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
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI0301 = new System.Windows.Forms.Panel();
            this.dgv1 = new JalriMex.UI.DataGridViewEx();
            this.UI04 = new System.Windows.Forms.Panel();
            this.UI0401 = new System.Windows.Forms.Label();
            this.UI0402 = new System.Windows.Forms.LabelEx();
            this.UI0403 = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0205 = new System.Windows.Forms.ComboBoxEx();
            this.UI0203 = new System.Windows.Forms.LabelEx();
            this.UI0202 = new System.Windows.Forms.LabelEx();
            this.UI0201 = new System.Windows.Forms.LabelEx();
            this.UI0204 = new System.Windows.Forms.TextBoxEx();
            this.UI0206 = new System.Windows.Forms.LabelEx();
            this.UI01 = new System.Windows.Forms.Label();
            this.UI0101 = new System.Windows.Forms.LabelEx();
            this.UI0100 = new System.Windows.Forms.Label();
            this.UI03.SuspendLayout();
            this.UI0301.SuspendLayout();
            this.UI04.SuspendLayout();
            this.UI02.SuspendLayout();
            this.UI01.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI03.Location = new System.Drawing.Point(0, 132);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(1366, 528);
            this.UI03.TabIndex = 1;
            // 
            // UI0301
            // 
            this.UI0301.Controls.Add(this.dgv1);
            this.UI0301.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0301.Location = new System.Drawing.Point(0, 0);
            this.UI0301.Name = "UI010301";
            this.UI0301.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.UI0301.Size = new System.Drawing.Size(1366, 528);
            this.UI0301.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = System.Drawing.Color.Transparent;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 0);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(1346, 528);
            this.dgv1.TabIndex = 1;
            this.dgv1.Title = "暂无资源数据~";
            // 
            // UI04
            // 
            this.UI04.BackColor = System.Drawing.Color.Transparent;
            this.UI04.Controls.Add(this.UI0401);
            this.UI04.Controls.Add(this.UI0402);
            this.UI04.Controls.Add(this.UI0403);
            this.UI04.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI04.Location = new System.Drawing.Point(0, 660);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(1366, 54);
            this.UI04.TabIndex = 1;
            // 
            // UI0401
            // 
            this.UI0401.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0401.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.UI0401.Location = new System.Drawing.Point(946, 10);
            this.UI0401.Name = "UI0401";
            this.UI0401.Size = new System.Drawing.Size(208, 34);
            this.UI0401.TabIndex = 1;
            this.UI0401.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI0402
            // 
            this.UI0402._BackColor = System.Drawing.Color.Gainsboro;
            this.UI0402._Border = 1;
            this.UI0402._BorderColor = System.Drawing.Color.Transparent;
            this.UI0402._Radius = 10;
            this.UI0402.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0402.BackColor = System.Drawing.Color.Transparent;
            this.UI0402.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI0402.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0402.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0402.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.UI0402.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0402.Location = new System.Drawing.Point(1166, 10);
            this.UI0402.Name = "UI0402";
            this.UI0402.Size = new System.Drawing.Size(90, 34);
            this.UI0402.TabIndex = 1;
            this.UI0402.Text = "上一页";
            this.UI0402.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0402.Click += new System.EventHandler(this.UI030201_Click);
            // 
            // UI0403
            // 
            this.UI0403._BackColor = System.Drawing.Color.Gainsboro;
            this.UI0403._Border = 0;
            this.UI0403._BorderColor = System.Drawing.Color.Gainsboro;
            this.UI0403._Radius = 10;
            this.UI0403.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0403.BackColor = System.Drawing.Color.Transparent;
            this.UI0403.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI0403.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0403.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0403.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.UI0403.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0403.Location = new System.Drawing.Point(1266, 10);
            this.UI0403.Name = "UI0403";
            this.UI0403.Size = new System.Drawing.Size(90, 34);
            this.UI0403.TabIndex = 1;
            this.UI0403.Text = "下一页";
            this.UI0403.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0403.Click += new System.EventHandler(this.UI030202_Click);
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.White;
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Controls.Add(this.UI0206);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI02.Location = new System.Drawing.Point(0, 46);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1366, 86);
            this.UI02.TabIndex = 1;
            // 
            // UI0205
            // 
            this.UI0205.BackColor = System.Drawing.Color.White;
            this.UI0205.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0205.Items = null;
            this.UI0205.Line = false;
            this.UI0205.Location = new System.Drawing.Point(240, 46);
            this.UI0205.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new System.Drawing.Size(260, 34);
            this.UI0205.TabIndex = 1;
            this.UI0205.Title = "资源来源";
            this.UI0205.TitleWidth = 80;
            this.UI0205.Value = "";
            // 
            // UI0203
            // 
            this.UI0203._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(77)))), ((int)(((byte)(125)))));
            this.UI0203._Border = 0;
            this.UI0203._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(77)))), ((int)(((byte)(125)))));
            this.UI0203._Radius = 10;
            this.UI0203.BackColor = System.Drawing.Color.Transparent;
            this.UI0203.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0203.ForeColor = System.Drawing.Color.White;
            this.UI0203.Location = new System.Drawing.Point(190, 6);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new System.Drawing.Size(80, 34);
            this.UI0203.TabIndex = 1;
            this.UI0203.Text = "删除(D)";
            this.UI0203.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0203.Click += new System.EventHandler(this.Delete_Click);
            // 
            // UI0202
            // 
            this.UI0202._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0202._Border = 0;
            this.UI0202._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0202._Radius = 10;
            this.UI0202.BackColor = System.Drawing.Color.Transparent;
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.ForeColor = System.Drawing.Color.White;
            this.UI0202.Location = new System.Drawing.Point(100, 6);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new System.Drawing.Size(80, 34);
            this.UI0202.TabIndex = 1;
            this.UI0202.Text = "批量导入(I)";
            this.UI0202.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0202.Click += new System.EventHandler(this.UI0202_Click);
            // 
            // UI0201
            // 
            this.UI0201._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0201._Border = 0;
            this.UI0201._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0201._Radius = 10;
            this.UI0201.BackColor = System.Drawing.Color.Transparent;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.ForeColor = System.Drawing.Color.White;
            this.UI0201.Location = new System.Drawing.Point(10, 6);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(80, 34);
            this.UI0201.TabIndex = 1;
            this.UI0201.Text = "新增(N)";
            this.UI0201.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0201.Click += new System.EventHandler(this.UI0201_Click);
            // 
            // UI0204
            // 
            this.UI0204.BackColor = System.Drawing.Color.White;
            this.UI0204.Button = false;
            this.UI0204.Empty = false;
            this.UI0204.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0204.Keyboard = false;
            this.UI0204.Location = new System.Drawing.Point(10, 46);
            this.UI0204.Name = "UI0204";
            this.UI0204.PasswordChar = '\0';
            this.UI0204.Prompt = "资源名称";
            this.UI0204.ReadOnly = false;
            this.UI0204.Required = false;
            this.UI0204.Size = new System.Drawing.Size(220, 34);
            this.UI0204.TabIndex = 0;
            this.UI0204.Title = "资源";
            this.UI0204.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0204.TitleWidth = 40;
            this.UI0204.Value = "";
            // 
            // UI0206
            // 
            this.UI0206._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0206._Border = 0;
            this.UI0206._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0206._Radius = 10;
            this.UI0206.BackColor = System.Drawing.Color.Transparent;
            this.UI0206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0206.ForeColor = System.Drawing.Color.White;
            this.UI0206.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0206.Location = new System.Drawing.Point(510, 46);
            this.UI0206.Name = "UI0206";
            this.UI0206.Size = new System.Drawing.Size(70, 34);
            this.UI0206.TabIndex = 1;
            this.UI0206.Text = "搜索(S)";
            this.UI0206.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0206.Click += new System.EventHandler(this.UI0206_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Controls.Add(this.UI0100);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI01.Size = new System.Drawing.Size(1366, 46);
            this.UI01.TabIndex = 1;
            this.UI01.Text = "资源管理";
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI0101
            // 
            this.UI0101._BackColor = System.Drawing.Color.Transparent;
            this.UI0101._Border = 1;
            this.UI0101._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0101._Radius = 10;
            this.UI0101.BackColor = System.Drawing.Color.White;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0101.Location = new System.Drawing.Point(10, 7);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(80, 32);
            this.UI0101.TabIndex = 1;
            this.UI0101.Text = "返回(Esc)";
            this.UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0101.Click += new System.EventHandler(this.UI0101_Click);
            // 
            // UI0100
            // 
            this.UI0100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.UI0100.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI0100.Location = new System.Drawing.Point(0, 45);
            this.UI0100.Name = "UI0100";
            this.UI0100.Size = new System.Drawing.Size(1366, 1);
            this.UI0100.TabIndex = 1;
            // 
            // FrmPopResources
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 714);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPopResources";
            this.Text = "资源管理";
            this.Shown += new System.EventHandler(this.FrmPopResources_Load);
            this.UI03.ResumeLayout(false);
            this.UI0301.ResumeLayout(false);
            this.UI04.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.UI01.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.Panel UI04;
        private System.Windows.Forms.LabelEx UI0402;
        private System.Windows.Forms.LabelEx UI0403;
        private System.Windows.Forms.Label UI0401;
        private System.Windows.Forms.TextBoxEx UI0204;
        private System.Windows.Forms.LabelEx UI0206;
        public System.Windows.Forms.Label UI0100;
        public System.Windows.Forms.LabelEx UI0101;
        public System.Windows.Forms.Label UI01;
        public System.Windows.Forms.LabelEx UI0201;
        public System.Windows.Forms.LabelEx UI0203;
        public System.Windows.Forms.LabelEx UI0202;
        private System.Windows.Forms.ComboBoxEx UI0205;
        private System.Windows.Forms.Panel UI0301;
        private DataGridViewEx dgv1;
    }
}
