using System.Windows.Forms;

namespace JalriMex.UI
{
    partial class FrmItemRequest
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
            this.UI0301 = new DataGridViewEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI03 = new System.Windows.Forms.Panel();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnClear = new System.Windows.Forms.LabelEx();
            this.btnImport = new System.Windows.Forms.LabelEx();
            this.btnCommit = new System.Windows.Forms.LabelEx();
            this.UI02.SuspendLayout();
            this.UI03.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI0301
            // 
            this.UI0301.BackColor = System.Drawing.Color.White;
            this.UI0301.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.Location = new System.Drawing.Point(5, 5);
            this.UI0301.Name = "UI0301";
            this.UI0301.Size = new System.Drawing.Size(990, 526);
            this.UI0301.TabIndex = 0;
            this.UI0301.Title = "暂无商品数据~";
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.UI0301);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 45);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.UI02.Size = new System.Drawing.Size(1000, 531);
            this.UI02.TabIndex = 0;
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
            this.UI01.Size = new System.Drawing.Size(1000, 45);
            this.UI01.TabIndex = 0;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI03
            // 
            this.UI03.Controls.Add(this.txtKeyword);
            this.UI03.Controls.Add(this.btnClear);
            this.UI03.Controls.Add(this.btnImport);
            this.UI03.Controls.Add(this.btnCommit);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Location = new System.Drawing.Point(0, 576);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(1000, 44);
            this.UI03.TabIndex = 0;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Empty = false;
            this.txtKeyword.Keyboard = false;
            this.txtKeyword.Location = new System.Drawing.Point(5, 5);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请扫描商品编码/条码/PLU码/助记码";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Size = new System.Drawing.Size(250, 34);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnClear
            // 
            this.btnClear._BackColor = System.Drawing.Color.White;
            this.btnClear._Border = 1;
            this.btnClear._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnClear._Radius = 10;
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClear.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnClear.Location = new System.Drawing.Point(721, 5);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(88, 34);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "清空";
            this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // btnImport
            // 
            this.btnImport._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnImport._Border = 0;
            this.btnImport._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnImport._Radius = 10;
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Location = new System.Drawing.Point(814, 5);
            this.btnImport.Margin = new System.Windows.Forms.Padding(0);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(88, 34);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "引入商品";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // btnCommit
            // 
            this.btnCommit._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCommit._Border = 0;
            this.btnCommit._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCommit._Radius = 10;
            this.btnCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCommit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCommit.ForeColor = System.Drawing.Color.White;
            this.btnCommit.Location = new System.Drawing.Point(907, 5);
            this.btnCommit.Margin = new System.Windows.Forms.Padding(0);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(88, 34);
            this.btnCommit.TabIndex = 3;
            this.btnCommit.Text = "提交";
            this.btnCommit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCommit.Click += new System.EventHandler(this.BtnCommit_Click);
            // 
            // FrmItemRequest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI01);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MinimizeBox = false;
            this.Name = "FrmItemRequest";
            this.Text = "标签打印申请单";
            this.Load += new System.EventHandler(this.FrmItemRequest_Load);
            this.Shown += new System.EventHandler(this.FrmItemRequest_Shown);
            this.UI02.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DataGridViewEx UI0301;
        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.TitleEx UI01;
        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.LabelEx btnClear;
        private System.Windows.Forms.LabelEx btnImport;
        private System.Windows.Forms.LabelEx btnCommit;
        private System.Windows.Forms.TextBoxEx txtKeyword;
    }
}
