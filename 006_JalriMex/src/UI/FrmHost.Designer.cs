namespace JalriMex.UI {

    partial class FrmHost {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.txtUrl = new System.Windows.Forms.TextBoxEx();
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.SuspendLayout();
            // 
            // txtUrl
            // 
            this.txtUrl.BackColor = System.Drawing.Color.White;
            this.txtUrl.Button = false;
            this.txtUrl.Empty = false;
            this.txtUrl.Keyboard = false;
            this.txtUrl.Location = new System.Drawing.Point(40, 60);
            this.txtUrl.Name = "txtServiceAddress";
            this.txtUrl.PasswordChar = '\0';
            this.txtUrl.Prompt = "请输入服务器地址";
            this.txtUrl.ReadOnly = false;
            this.txtUrl.Required = false;
            this.txtUrl.Size = new System.Drawing.Size(320, 34);
            this.txtUrl.TabIndex = 0;
            this.txtUrl.Title = "服务器地址：";
            this.txtUrl.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUrl.TitleWidth = 93;
            this.txtUrl.Value = "";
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
            this.btnConfirm.Location = new System.Drawing.Point(140, 124);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(120, 36);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.Transparent;
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(400, 40);
            this.UI01.TabIndex = 1;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmHost
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.txtUrl);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHost";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Activated += new System.EventHandler(this.FrmHost_Activated);
            this.Load += new System.EventHandler(this.FrmHost_Load);
            this.Shown += new System.EventHandler(this.FrmHost_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBoxEx txtUrl;
        private System.Windows.Forms.LabelEx btnConfirm;
        private System.Windows.Forms.TitleEx UI01;
    }
}
