namespace System.Windows.Forms
{
    partial class NumericUpDownEx
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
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
            this.txtText = new System.Windows.Forms.TextBox();
            this.txtTextBack = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtBack = new System.Windows.Forms.Panel();
            this.btn1 = new System.Windows.Forms.Label();
            this.btn2 = new System.Windows.Forms.Label();
            this.txtTextBack.SuspendLayout();
            this.txtBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.BackColor = System.Drawing.Color.White;
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtText.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtText.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtText.Location = new System.Drawing.Point(3, 6);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(64, 22);
            this.txtText.TabIndex = 0;
            this.txtText.Text = "0";
            this.txtText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtText.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtTextBack
            // 
            this.txtTextBack.BackColor = System.Drawing.Color.White;
            this.txtTextBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.txtTextBack.Controls.Add(this.txtText);
            this.txtTextBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTextBack.Location = new System.Drawing.Point(35, 1);
            this.txtTextBack.Name = "txtTextBack";
            this.txtTextBack.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtTextBack.Size = new System.Drawing.Size(70, 34);
            this.txtTextBack.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 36);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBack
            // 
            this.txtBack.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.txtBack.Controls.Add(this.txtTextBack);
            this.txtBack.Controls.Add(this.btn1);
            this.txtBack.Controls.Add(this.btn2);
            this.txtBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBack.Location = new System.Drawing.Point(0, 0);
            this.txtBack.Name = "txtBack";
            this.txtBack.Padding = new System.Windows.Forms.Padding(1);
            this.txtBack.Size = new System.Drawing.Size(140, 36);
            this.txtBack.TabIndex = 5;
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn1.Image = global::System.Windows.Forms.Properties.Resources.btnAdd1;
            this.btn1.Location = new System.Drawing.Point(105, 1);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(34, 34);
            this.btn1.TabIndex = 0;
            this.btn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn1.Click += new System.EventHandler(this.Label_Click);
            // 
            // btn2
            // 
            this.btn2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn2.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn2.Image = global::System.Windows.Forms.Properties.Resources.btnAdd2;
            this.btn2.Location = new System.Drawing.Point(1, 1);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(34, 34);
            this.btn2.TabIndex = 0;
            this.btn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn2.Click += new System.EventHandler(this.Label_Click);
            // 
            // NumericUpDownEx
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.txtBack);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.Name = "NumericUpDownEx";
            this.Size = new System.Drawing.Size(140, 36);
            this.FontChanged += new System.EventHandler(this.NumericUpDownEx_FontChanged);
            this.txtTextBack.ResumeLayout(false);
            this.txtTextBack.PerformLayout();
            this.txtBack.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Label btn2;
        private System.Windows.Forms.Label btn1;
        private System.Windows.Forms.Panel txtTextBack;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel txtBack;
    }
}
