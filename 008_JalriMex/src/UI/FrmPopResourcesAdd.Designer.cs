namespace JalriMex.UI
{
    partial class FrmPopResourcesAdd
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
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0203 = new System.Windows.Forms.Label();
            this.UI0204 = new System.Windows.Forms.Label();
            this.UI0205 = new System.Windows.Forms.TextBoxEx();
            this.UI0202 = new System.Windows.Forms.LabelEx();
            this.UI0201 = new System.Windows.Forms.TextBoxEx();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI03.SuspendLayout();
            this.UI02.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI03
            // 
            this.UI03.Controls.Add(this.btnCancel);
            this.UI03.Controls.Add(this.btnConfirm);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Location = new System.Drawing.Point(0, 236);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(480, 44);
            this.UI03.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel._Radius = 10;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel.Location = new System.Drawing.Point(280, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 34);
            this.btnCancel.TabIndex = 0;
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
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirm.Location = new System.Drawing.Point(380, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 34);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(480, 196);
            this.UI02.TabIndex = 0;
            // 
            // UI0203
            // 
            this.UI0203.AutoSize = true;
            this.UI0203.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0203.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.UI0203.Location = new System.Drawing.Point(209, 49);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new System.Drawing.Size(92, 17);
            this.UI0203.TabIndex = 0;
            this.UI0203.Text = "未选择任何文件";
            // 
            // UI0204
            // 
            this.UI0204.AutoSize = true;
            this.UI0204.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0204.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.UI0204.Location = new System.Drawing.Point(110, 82);
            this.UI0204.Name = "UI0204";
            this.UI0204.Size = new System.Drawing.Size(224, 16);
            this.UI0204.TabIndex = 0;
            this.UI0204.Text = "支持文件格式为jpg、png，图片不超过2MB";
            // 
            // UI0205
            // 
            this.UI0205.BackColor = System.Drawing.Color.White;
            this.UI0205.Button = false;
            this.UI0205.Empty = false;
            this.UI0205.Keyboard = false;
            this.UI0205.Location = new System.Drawing.Point(30, 120);
            this.UI0205.Name = "UI0205";
            this.UI0205.PasswordChar = '\0';
            this.UI0205.Prompt = "请输入资源名称";
            this.UI0205.ReadOnly = false;
            this.UI0205.Required = false;
            this.UI0205.Size = new System.Drawing.Size(400, 34);
            this.UI0205.TabIndex = 0;
            this.UI0205.Title = "*资源名称：";
            this.UI0205.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0205.TitleWidth = 80;
            this.UI0205.Value = "";
            // 
            // UI0202
            // 
            this.UI0202._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0202._Border = 0;
            this.UI0202._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0202._Radius = 10;
            this.UI0202.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UI0202.BackColor = System.Drawing.Color.Transparent;
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.ForeColor = System.Drawing.Color.White;
            this.UI0202.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0202.Location = new System.Drawing.Point(110, 40);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new System.Drawing.Size(90, 34);
            this.UI0202.TabIndex = 0;
            this.UI0202.Text = "选择文件";
            this.UI0202.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0202.Click += new System.EventHandler(this.UI0202_Click);
            // 
            // UI0201
            // 
            this.UI0201.BackColor = System.Drawing.Color.White;
            this.UI0201.Button = false;
            this.UI0201.Empty = false;
            this.UI0201.Keyboard = false;
            this.UI0201.Location = new System.Drawing.Point(30, 40);
            this.UI0201.Name = "UI0201";
            this.UI0201.PasswordChar = '\0';
            this.UI0201.Prompt = "";
            this.UI0201.ReadOnly = false;
            this.UI0201.Required = false;
            this.UI0201.Size = new System.Drawing.Size(73, 34);
            this.UI0201.TabIndex = 0;
            this.UI0201.Title = "*上传资源：";
            this.UI0201.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0201.TitleWidth = 80;
            this.UI0201.Value = "";
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(480, 40);
            this.UI01.TabIndex = 0;
            this.UI01.TabStop = false;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmPopResourcesAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(480, 280);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI03);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPopResourcesAdd";
            this.Text = "新增资源";
            this.UI03.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.UI02.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel UI03;
        public System.Windows.Forms.Panel UI02;
        public System.Windows.Forms.LabelEx btnCancel;
        public System.Windows.Forms.LabelEx btnConfirm;
        public System.Windows.Forms.TextBoxEx UI0201;
        public System.Windows.Forms.TitleEx UI01;
        public System.Windows.Forms.TextBoxEx UI0205;
        public System.Windows.Forms.LabelEx UI0202;
        private System.Windows.Forms.Label UI0204;
        private System.Windows.Forms.Label UI0203;
    }
}
