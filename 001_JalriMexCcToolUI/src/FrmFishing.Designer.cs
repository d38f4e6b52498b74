namespace JalriMex.CcTool.UI
{
    partial class FrmFishing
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
            this.lblTitle = new System.Windows.Forms.TitleEx();
            this.btnFishing = new System.Windows.Forms.LabelEx();
            this.PNLSearch = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.dgv1 = new System.Windows.Forms.DataGridViewEx();
            this.Main = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.LabelEx();
            this.PNLSearch.SuspendLayout();
            this.PNLMain.SuspendLayout();
            this.Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Image = null;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(900, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFishing
            // 
            this.btnFishing._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnFishing._Border = 0;
            this.btnFishing._BorderColor = System.Drawing.Color.Transparent;
            this.btnFishing._Radius = 10;
            this.btnFishing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFishing.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFishing.ForeColor = System.Drawing.Color.White;
            this.btnFishing.Location = new System.Drawing.Point(800, 5);
            this.btnFishing.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnFishing.Name = "btnFishing";
            this.btnFishing.Size = new System.Drawing.Size(90, 34);
            this.btnFishing.TabIndex = 3;
            this.btnFishing.Text = "上捞";
            this.btnFishing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFishing.Click += new System.EventHandler(this.Confirm_Click);
            // 
            // PNLSearch
            // 
            this.PNLSearch.Controls.Add(this.label1);
            this.PNLSearch.Controls.Add(this.btnExit);
            this.PNLSearch.Controls.Add(this.btnFishing);
            this.PNLSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNLSearch.Location = new System.Drawing.Point(0, 466);
            this.PNLSearch.Name = "PNLSearch";
            this.PNLSearch.Size = new System.Drawing.Size(900, 44);
            this.PNLSearch.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(900, 1);
            this.label1.TabIndex = 10;
            // 
            // PNLMain
            // 
            this.PNLMain.Controls.Add(this.dgv1);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 0);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Padding = new System.Windows.Forms.Padding(10);
            this.PNLMain.Size = new System.Drawing.Size(900, 466);
            this.PNLMain.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 10);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(880, 446);
            this.dgv1.TabIndex = 0;
            this.dgv1.Title = "";
            // 
            // Main
            // 
            this.Main.Controls.Add(this.PNLMain);
            this.Main.Controls.Add(this.PNLSearch);
            this.Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main.Location = new System.Drawing.Point(0, 40);
            this.Main.Name = "Main";
            this.Main.Size = new System.Drawing.Size(900, 510);
            this.Main.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit._BackColor = System.Drawing.Color.Transparent;
            this.btnExit._Border = 1;
            this.btnExit._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnExit._Radius = 10;
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnExit.Location = new System.Drawing.Point(700, 5);
            this.btnExit.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 34);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "关闭";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // FrmFishing
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.Main);
            this.Controls.Add(this.lblTitle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFishing";
            this.Text = "上捞商品";
            this.Load += new System.EventHandler(this.FrmItemSend_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.PNLSearch.ResumeLayout(false);
            this.PNLMain.ResumeLayout(false);
            this.Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel PNLSearch;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.TitleEx lblTitle;
        private System.Windows.Forms.LabelEx btnFishing;
        private System.Windows.Forms.Panel Main;
        private System.Windows.Forms.DataGridViewEx dgv1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LabelEx btnExit;
    }
}
