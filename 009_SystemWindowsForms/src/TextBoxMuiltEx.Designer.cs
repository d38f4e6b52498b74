namespace System.Windows.Forms
{
    partial class TextBoxMuiltEx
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
            this.txtBack = new System.Windows.Forms.Panel();
            this.txtTips = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.txtBorder = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtBack.SuspendLayout();
            this.txtBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBack
            // 
            this.txtBack.BackColor = System.Drawing.Color.White;
            this.txtBack.Controls.Add(this.txtTips);
            this.txtBack.Controls.Add(this.txtText);
            this.txtBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBack.Location = new System.Drawing.Point(1, 1);
            this.txtBack.Margin = new System.Windows.Forms.Padding(0);
            this.txtBack.Name = "txtBack";
            this.txtBack.Size = new System.Drawing.Size(252, 129);
            this.txtBack.TabIndex = 0;
            // 
            // txtTips
            // 
            this.txtTips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTips.BackColor = System.Drawing.Color.White;
            this.txtTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTips.ForeColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.txtTips.Location = new System.Drawing.Point(4, 1);
            this.txtTips.Name = "txtTips";
            this.txtTips.Size = new System.Drawing.Size(249, 127);
            this.txtTips.TabIndex = 0;
            this.txtTips.Text = "请输入";
            this.txtTips.Click += new System.EventHandler(this.LblTips_Click);
            // 
            // txtText
            // 
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtText.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtText.Location = new System.Drawing.Point(1, 1);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(250, 127);
            this.txtText.TabIndex = 0;
            this.txtText.BackColorChanged += new System.EventHandler(this.Ctl_BackColorChanged);
            this.txtText.ForeColorChanged += new System.EventHandler(this.Ctl_ForeColorChanged);
            this.txtText.TextChanged += new System.EventHandler(this.UserControl_TextChanged);
            this.txtText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UserControl_KeyUp);
            // 
            // txtBorder
            // 
            this.txtBorder.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.txtBorder.Controls.Add(this.txtBack);
            this.txtBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBorder.Location = new System.Drawing.Point(0, 0);
            this.txtBorder.Name = "txtBorder";
            this.txtBorder.Padding = new System.Windows.Forms.Padding(1);
            this.txtBorder.Size = new System.Drawing.Size(254, 131);
            this.txtBorder.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 131);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblSymbol
            // 
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSymbol.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSymbol.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.lblSymbol.Location = new System.Drawing.Point(0, 0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(0, 131);
            this.lblSymbol.TabIndex = 1;
            this.lblSymbol.Text = "*";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxMuiltEx
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtBorder);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSymbol);
            this.DoubleBuffered = true;
            this.Name = "TextBoxMuiltEx";
            this.Size = new System.Drawing.Size(254, 131);
            this.FontChanged += new System.EventHandler(this.TextBoxEx_FontChanged);
            this.txtBack.ResumeLayout(false);
            this.txtBack.PerformLayout();
            this.txtBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel txtBack;
        public System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Panel txtBorder;
        public System.Windows.Forms.Label txtTips;
        private System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblSymbol;
    }
}
