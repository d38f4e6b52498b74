namespace System.Windows.Forms
{
    partial class TitleEx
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
            this.btnLine = new System.Windows.Forms.Panel();
            this.txtTitle = new System.Windows.Forms.Label();
            this.btnMin = new System.Windows.Forms.Label();
            this.btnMax = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnLine
            // 
            this.btnLine.BackColor = System.Drawing.Color.Gainsboro;
            this.btnLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnLine.Location = new System.Drawing.Point(0, 45);
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(277, 1);
            this.btnLine.TabIndex = 0;
            this.btnLine.Visible = false;
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTitle.Location = new System.Drawing.Point(0, 0);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.txtTitle.Size = new System.Drawing.Size(277, 46);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMin.Image = global::System.Windows.Forms.Properties.Resources.icoMin2;
            this.btnMin.Location = new System.Drawing.Point(142, 0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(45, 45);
            this.btnMin.TabIndex = 4;
            this.btnMin.Visible = false;
            this.btnMin.Click += new System.EventHandler(this.BtnMin_Click);
            this.btnMin.MouseLeave += new System.EventHandler(this.BtnMax_MouseLeave);
            this.btnMin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnMax_MouseMove);
            // 
            // btnMax
            // 
            this.btnMax.BackColor = System.Drawing.Color.Transparent;
            this.btnMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMax.Image = global::System.Windows.Forms.Properties.Resources.icoMax2;
            this.btnMax.Location = new System.Drawing.Point(187, 0);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(45, 45);
            this.btnMax.TabIndex = 0;
            this.btnMax.Visible = false;
            this.btnMax.Click += new System.EventHandler(this.BtnMax_Click);
            this.btnMax.MouseLeave += new System.EventHandler(this.BtnMax_MouseLeave);
            this.btnMax.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnMax_MouseMove);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::System.Windows.Forms.Properties.Resources.icoExit2;
            this.btnExit.Location = new System.Drawing.Point(232, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(45, 45);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            this.btnExit.MouseLeave += new System.EventHandler(this.BtnMax_MouseLeave);
            this.btnExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnMax_MouseMove);
            // 
            // TitleEx
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnMax);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnLine);
            this.Controls.Add(this.txtTitle);
            this.Name = "TitleEx";
            this.Size = new System.Drawing.Size(277, 46);
            this.Load += new System.EventHandler(this.TitleEx_Load);
            this.BackColorChanged += new System.EventHandler(this.TitleEx_BackColorChanged);
            this.Resize += new System.EventHandler(this.TitleEx_Resize);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel btnLine;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label txtTitle;
        private System.Windows.Forms.Label btnMax;
        private System.Windows.Forms.Label btnMin;
    }
}
