namespace JalriMex.UI
{
    partial class FrmThemeAdd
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
            this.btnCancel = new System.Windows.Forms.LabelEx();
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtPName = new System.Windows.Forms.TextBoxEx();
            this.txtName = new System.Windows.Forms.TextBoxEx();
            this.UI0201 = new System.Windows.Forms.Label();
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
            this.UI03.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCancel._Radius = 10;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCancel.Location = new System.Drawing.Point(280, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnConfirm._Radius = 10;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirm.Location = new System.Drawing.Point(380, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 34);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.txtPName);
            this.UI02.Controls.Add(this.txtName);
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.UI02.Size = new System.Drawing.Size(480, 196);
            this.UI02.TabIndex = 1;
            // 
            // txtPName
            // 
            this.txtPName.BackColor = System.Drawing.Color.Transparent;
            this.txtPName.Button = false;
            this.txtPName.Empty = false;
            this.txtPName.Enabled = false;
            this.txtPName.Keyboard = false;
            this.txtPName.Location = new System.Drawing.Point(40, 20);
            this.txtPName.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.txtPName.Name = "txtPName";
            this.txtPName.PasswordChar = '\0';
            this.txtPName.Prompt = "";
            this.txtPName.ReadOnly = true;
            this.txtPName.Required = false;
            this.txtPName.Size = new System.Drawing.Size(400, 34);
            this.txtPName.TabIndex = 1;
            this.txtPName.Title = "所属上级主题";
            this.txtPName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPName.TitleWidth = 85;
            this.txtPName.Value = "";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Button = false;
            this.txtName.Empty = false;
            this.txtName.Keyboard = false;
            this.txtName.Location = new System.Drawing.Point(40, 74);
            this.txtName.Margin = new System.Windows.Forms.Padding(40, 20, 40, 0);
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.Prompt = "请输入1~6个字";
            this.txtName.ReadOnly = false;
            this.txtName.Required = false;
            this.txtName.Size = new System.Drawing.Size(400, 34);
            this.txtName.TabIndex = 0;
            this.txtName.Title = "*二级主题名称";
            this.txtName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtName.TitleWidth = 85;
            this.txtName.Value = "";
            // 
            // UI0201
            // 
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.UI0201.Location = new System.Drawing.Point(40, 118);
            this.UI0201.Margin = new System.Windows.Forms.Padding(40, 10, 40, 0);
            this.UI0201.Name = "UI0201";
            this.UI0201.Padding = new System.Windows.Forms.Padding(80, 0, 0, 0);
            this.UI0201.Size = new System.Drawing.Size(400, 34);
            this.UI0201.TabIndex = 1;
            this.UI0201.Text = "注：新增主题默认排序最后";
            this.UI0201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.UI01.Size = new System.Drawing.Size(480, 40);
            this.UI01.TabIndex = 1;
            this.UI01.TabStop = false;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmThemeAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(480, 280);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI03);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThemeAdd";
            this.Text = "新增主题";
            this.UI03.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Panel UI03;
        public System.Windows.Forms.FlowLayoutPanel UI02;
        public System.Windows.Forms.LabelEx btnCancel;
        public System.Windows.Forms.LabelEx btnConfirm;
        public System.Windows.Forms.TitleEx UI01;
        private System.Windows.Forms.Label UI0201;
        private System.Windows.Forms.TextBoxEx txtPName;
        private System.Windows.Forms.TextBoxEx txtName;
    }
}
