namespace JalriMex.DBAPI.UI
{
    partial class FrmExcel<T>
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
            this.dgv1 = new System.Windows.Forms.DataGridViewEx();
            this.dgv2 = new System.Windows.Forms.DataGridViewEx();
            this.btnImport = new System.Windows.Forms.LabelEx();
            this.btnExcel = new System.Windows.Forms.LabelEx();
            this.LineY = new System.Windows.Forms.Panel();
            this.btnClean = new System.Windows.Forms.LabelEx();
            this.PNLHead = new System.Windows.Forms.TitleEx();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(5, 55);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(280, 449);
            this.dgv1.TabIndex = 1;
            this.dgv1.Title = "";
            // 
            // dgv2
            // 
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackColor = System.Drawing.Color.White;
            this.dgv2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv2.Location = new System.Drawing.Point(290, 55);
            this.dgv2.Name = "dgv2";
            this.dgv2.Size = new System.Drawing.Size(605, 449);
            this.dgv2.TabIndex = 0;
            this.dgv2.Title = "请打开Excel导入数据";
            // 
            // btnImport
            // 
            this.btnImport._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnImport._Border = 0;
            this.btnImport._BorderColor = System.Drawing.Color.Transparent;
            this.btnImport._Radius = 10;
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Location = new System.Drawing.Point(795, 509);
            this.btnImport.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 34);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "导入数据(Enter)";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImport.Click += new System.EventHandler(this.Import_Click);
            // 
            // btnExcel
            // 
            this.btnExcel._BackColor = System.Drawing.Color.White;
            this.btnExcel._Border = 1;
            this.btnExcel._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnExcel._Radius = 10;
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExcel.BackColor = System.Drawing.Color.Transparent;
            this.btnExcel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExcel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnExcel.Location = new System.Drawing.Point(185, 509);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(100, 34);
            this.btnExcel.TabIndex = 3;
            this.btnExcel.Text = "打开Excel(O)";
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExcel.Click += new System.EventHandler(this.Excel_Click);
            // 
            // LineY
            // 
            this.LineY.Dock = System.Windows.Forms.DockStyle.Left;
            this.LineY.Location = new System.Drawing.Point(0, 0);
            this.LineY.Name = "LineY";
            this.LineY.Size = new System.Drawing.Size(2, 550);
            this.LineY.TabIndex = 9;
            // 
            // btnClean
            // 
            this.btnClean._BackColor = System.Drawing.Color.White;
            this.btnClean._Border = 1;
            this.btnClean._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnClean._Radius = 10;
            this.btnClean.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClean.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClean.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnClean.Location = new System.Drawing.Point(5, 509);
            this.btnClean.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(100, 34);
            this.btnClean.TabIndex = 3;
            this.btnClean.Text = "清空数据(A)";
            this.btnClean.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClean.Click += new System.EventHandler(this.Clean_Click);
            // 
            // PNLHead
            // 
            this.PNLHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.PNLHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLHead.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNLHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.PNLHead.Image = null;
            this.PNLHead.Location = new System.Drawing.Point(2, 0);
            this.PNLHead.Name = "PNLHead";
            this.PNLHead.Size = new System.Drawing.Size(898, 40);
            this.PNLHead.TabIndex = 10;
            this.PNLHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmExcel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.PNLHead);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.LineY);
            this.Controls.Add(this.btnClean);
            this.MinimizeBox = false;
            this.Name = "FrmExcel";
            this.Text = "导入数据";
            this.Load += new System.EventHandler(this.FrmItemExcel_Load);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.DataGridViewEx dgv2;
        private System.Windows.Forms.DataGridViewEx dgv1;
        private System.Windows.Forms.LabelEx btnImport;
        private System.Windows.Forms.LabelEx btnExcel;
        private System.Windows.Forms.Panel LineY;
        private System.Windows.Forms.LabelEx btnClean;
        private System.Windows.Forms.TitleEx PNLHead;
    }
}
