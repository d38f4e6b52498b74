using System.Windows.Forms;

namespace JalriMex.UI
{
    partial class FrmBuy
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
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnSearch = new System.Windows.Forms.LabelEx();
            this.UI03 = new DataGridViewEx();
            this.UI030203 = new System.Windows.Forms.Label();
            this.UI030201 = new System.Windows.Forms.LabelEx();
            this.UI030202 = new System.Windows.Forms.LabelEx();
            this.UI030209 = new System.Windows.Forms.Label();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.SuspendLayout();
            // 
            // txtKeyword
            // 
            this.txtKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Location = new System.Drawing.Point(584, 60);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "模板名称/订单号";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Size = new System.Drawing.Size(220, 36);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(32, 119, 198);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.Transparent;
            this.btnSearch._Radius = 15;
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Image = global::JalriMex.UI.Properties.Resources.btnSearch;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(800, 60);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 36);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // UI03
            // 
            this.UI03.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI03.BackColor = System.Drawing.Color.Transparent;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.Location = new System.Drawing.Point(10, 106);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(860, 500);
            this.UI03.TabIndex = 1;
            this.UI03.Title = "未查询到购买记录~";
            // 
            // UI030203
            // 
            this.UI030203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI030203.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI030203.Location = new System.Drawing.Point(459, 614);
            this.UI030203.Name = "UI030203";
            this.UI030203.Size = new System.Drawing.Size(208, 36);
            this.UI030203.TabIndex = 7;
            this.UI030203.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI030201
            // 
            this.UI030201._BackColor = System.Drawing.Color.Gainsboro;
            this.UI030201._Border = 0;
            this.UI030201._BorderColor = System.Drawing.Color.Transparent;
            this.UI030201._Radius = 15;
            this.UI030201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI030201.BackColor = System.Drawing.Color.Transparent;
            this.UI030201.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI030201.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI030201.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI030201.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI030201.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI030201.Location = new System.Drawing.Point(680, 614);
            this.UI030201.Name = "UI030201";
            this.UI030201.Size = new System.Drawing.Size(90, 36);
            this.UI030201.TabIndex = 5;
            this.UI030201.Text = "上一页";
            this.UI030201.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI030201.Click += new System.EventHandler(this.UI030201_Click);
            // 
            // UI030202
            // 
            this.UI030202._BackColor = System.Drawing.Color.Gainsboro;
            this.UI030202._Border = 0;
            this.UI030202._BorderColor = System.Drawing.Color.Transparent;
            this.UI030202._Radius = 15;
            this.UI030202.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI030202.BackColor = System.Drawing.Color.Transparent;
            this.UI030202.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UI030202.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI030202.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI030202.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI030202.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI030202.Location = new System.Drawing.Point(780, 614);
            this.UI030202.Name = "UI030202";
            this.UI030202.Size = new System.Drawing.Size(90, 36);
            this.UI030202.TabIndex = 6;
            this.UI030202.Text = "下一页";
            this.UI030202.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI030202.Click += new System.EventHandler(this.UI030202_Click);
            // 
            // UI030209
            // 
            this.UI030209.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI030209.AutoSize = true;
            this.UI030209.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.UI030209.Location = new System.Drawing.Point(10, 622);
            this.UI030209.Name = "UI030209";
            this.UI030209.Size = new System.Drawing.Size(163, 20);
            this.UI030209.TabIndex = 8;
            this.UI030209.Text = "提示：点击订单号可复制";
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.White;
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(880, 45);
            this.titleEx1.TabIndex = 9;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmBuy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(880, 660);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(this.titleEx1);
            this.Controls.Add(this.UI030209);
            this.Controls.Add(this.UI030203);
            this.Controls.Add(this.UI030201);
            this.Controls.Add(this.UI030202);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.btnSearch);
            this.Name = "FrmBuy";
            this.Text = "购买记录";
            this.Load += new System.EventHandler(this.FrmBuy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBoxEx txtKeyword;
        private System.Windows.Forms.LabelEx btnSearch;
        private DataGridViewEx UI03;
        private System.Windows.Forms.Label UI030203;
        private System.Windows.Forms.LabelEx UI030201;
        private System.Windows.Forms.LabelEx UI030202;
        private System.Windows.Forms.Label UI030209;
        private System.Windows.Forms.TitleEx titleEx1;
    }
}
