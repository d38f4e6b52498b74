namespace JalriMex.DBAPI.UI
{
    partial class FrmBrand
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
            this.PNLHead = new System.Windows.Forms.TitleEx();
            this.PNLFoot = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.LabelEx();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.LabelEx();
            this.PNLSearch = new System.Windows.Forms.Panel();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnSearch = new System.Windows.Forms.LabelEx();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.dgv1 = new System.Windows.Forms.DataGridViewEx();
            this.PNLFoot.SuspendLayout();
            this.PNLSearch.SuspendLayout();
            this.PNLMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNLHead
            // 
            this.PNLHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.PNLHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLHead.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNLHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.PNLHead.Image = null;
            this.PNLHead.Location = new System.Drawing.Point(0, 0);
            this.PNLHead.Name = "PNLHead";
            this.PNLHead.Size = new System.Drawing.Size(900, 40);
            this.PNLHead.TabIndex = 0;
            this.PNLHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNLFoot
            // 
            this.PNLFoot.Controls.Add(this.btnNext);
            this.PNLFoot.Controls.Add(this.lblTotal);
            this.PNLFoot.Controls.Add(this.btnPrevious);
            this.PNLFoot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNLFoot.Location = new System.Drawing.Point(0, 550);
            this.PNLFoot.Name = "PNLFoot";
            this.PNLFoot.Size = new System.Drawing.Size(900, 50);
            this.PNLFoot.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext._BackColor = System.Drawing.Color.Gainsboro;
            this.btnNext._Border = 0;
            this.btnNext._BorderColor = System.Drawing.Color.Transparent;
            this.btnNext._Radius = 10;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.btnNext.Location = new System.Drawing.Point(110, 7);
            this.btnNext.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 34);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "下一页";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.Click += new System.EventHandler(this.Next_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTotal.Location = new System.Drawing.Point(210, 14);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(225, 20);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrevious
            // 
            this.btnPrevious._BackColor = System.Drawing.Color.Gainsboro;
            this.btnPrevious._Border = 0;
            this.btnPrevious._BorderColor = System.Drawing.Color.Transparent;
            this.btnPrevious._Radius = 10;
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrevious.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.btnPrevious.Location = new System.Drawing.Point(10, 7);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 34);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrevious.Click += new System.EventHandler(this.Previous_Click);
            // 
            // PNLSearch
            // 
            this.PNLSearch.Controls.Add(this.txtKeyword);
            this.PNLSearch.Controls.Add(this.btnSearch);
            this.PNLSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLSearch.Location = new System.Drawing.Point(0, 40);
            this.PNLSearch.Name = "PNLSearch";
            this.PNLSearch.Size = new System.Drawing.Size(900, 50);
            this.PNLSearch.TabIndex = 0;
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Empty = false;
            this.txtKeyword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKeyword.Keyboard = false;
            this.txtKeyword.Location = new System.Drawing.Point(10, 7);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请输入";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Size = new System.Drawing.Size(780, 34);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.Transparent;
            this.btnSearch._Radius = 10;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(800, 7);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 34);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.Search_Click);
            // 
            // PNLMain
            // 
            this.PNLMain.Controls.Add(this.dgv1);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 90);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.PNLMain.Size = new System.Drawing.Size(900, 460);
            this.PNLMain.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 0);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(880, 460);
            this.dgv1.TabIndex = 0;
            this.dgv1.Title = "";
            // 
            // FrmBrand
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.PNLMain);
            this.Controls.Add(this.PNLSearch);
            this.Controls.Add(this.PNLFoot);
            this.Controls.Add(this.PNLHead);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBrand";
            this.Text = "产品选择";
            this.Load += new System.EventHandler(this.FrmBrand_Load);
            this.PNLFoot.ResumeLayout(false);
            this.PNLSearch.ResumeLayout(false);
            this.PNLMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TitleEx PNLHead;
        private System.Windows.Forms.Panel PNLFoot;
        private System.Windows.Forms.Panel PNLSearch;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.LabelEx btnSearch;
        private System.Windows.Forms.LabelEx btnNext;
        private System.Windows.Forms.LabelEx btnPrevious;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBoxEx txtKeyword;
        private System.Windows.Forms.DataGridViewEx dgv1;
    }
}
