using System.Windows.Forms;

namespace JalriMex.UI
{
    partial class FrmItemSelect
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
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.txtGys = new System.Windows.Forms.DropDownEx();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnSearch = new System.Windows.Forms.LabelEx();
            this.UI0301 = new DataGridViewEx();
            this.btnPrevious = new System.Windows.Forms.LabelEx();
            this.btnNext = new System.Windows.Forms.LabelEx();
            this.lblPage = new System.Windows.Forms.Label();
            this.comboBoxEx1 = new System.Windows.Forms.ComboBoxEx();
            this.lblSelect = new System.Windows.Forms.Label();
            this.UI01Left = new System.Windows.Forms.Panel();
            this.UI01Right = new System.Windows.Forms.Panel();
            this.UI01Left.SuspendLayout();
            this.UI01Right.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnConfirm._Radius = 10;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(600, 461);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 34);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定(Enter)";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeView1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.treeView1.Location = new System.Drawing.Point(5, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(200, 495);
            this.treeView1.TabIndex = 12;
            // 
            // txtGys
            // 
            this.txtGys.BackColor = System.Drawing.Color.White;
            this.txtGys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtGys.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGys.Location = new System.Drawing.Point(5, 5);
            this.txtGys.Margin = new System.Windows.Forms.Padding(0);
            this.txtGys.Name = "txtGys";
            this.txtGys.Size = new System.Drawing.Size(300, 34);
            this.txtGys.TabIndex = 13;
            this.txtGys.Title = "选择供应商：";
            this.txtGys.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtGys.TitleWidth = 90;
            this.txtGys.Value = null;
            this.txtGys.Visible = false;
            this.txtGys.TextValueChanged += new System.EventHandler(this.TxtShop_TextValueChanged);
            // 
            // txtKeyword
            // 
            this.txtKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Button = false;
            this.txtKeyword.Empty = false;
            this.txtKeyword.Keyboard = false;
            this.txtKeyword.Location = new System.Drawing.Point(434, 5);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "名称/条码/编码/助记码";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Required = false;
            this.txtKeyword.Size = new System.Drawing.Size(190, 34);
            this.txtKeyword.TabIndex = 14;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSearch._Radius = 10;
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(620, 5);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 34);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = "查询(S)";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // UI0301
            // 
            this.UI0301.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0301.BackColor = System.Drawing.Color.White;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.Location = new System.Drawing.Point(5, 46);
            this.UI0301.Name = "UI010301";
            this.UI0301.Size = new System.Drawing.Size(685, 410);
            this.UI0301.TabIndex = 16;
            this.UI0301.Title = "暂无商品数据~";
            // 
            // btnPrevious
            // 
            this.btnPrevious._BackColor = System.Drawing.Color.Gainsboro;
            this.btnPrevious._Border = 0;
            this.btnPrevious._BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPrevious._Radius = 10;
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrevious.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnPrevious.Location = new System.Drawing.Point(5, 461);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 34);
            this.btnPrevious.TabIndex = 17;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrevious.Click += new System.EventHandler(this.BtnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext._BackColor = System.Drawing.Color.Gainsboro;
            this.btnNext._Border = 0;
            this.btnNext._BorderColor = System.Drawing.Color.Gainsboro;
            this.btnNext._Radius = 10;
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnNext.Location = new System.Drawing.Point(100, 461);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 34);
            this.btnNext.TabIndex = 17;
            this.btnNext.Text = "下一页";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPage.Location = new System.Drawing.Point(355, 461);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(143, 34);
            this.lblPage.TabIndex = 18;
            this.lblPage.Text = "总数：0 1/0";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxEx1.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.comboBoxEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBoxEx1.Items = null;
            this.comboBoxEx1.Line = false;
            this.comboBoxEx1.Location = new System.Drawing.Point(195, 461);
            this.comboBoxEx1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(155, 34);
            this.comboBoxEx1.TabIndex = 19;
            this.comboBoxEx1.Title = "";
            this.comboBoxEx1.TitleWidth = 0;
            this.comboBoxEx1.Value = null;
            this.comboBoxEx1.TextValueChanged += new System.EventHandler(this.ComboBoxEx1_TextValueChanged);
            // 
            // lblSelect
            // 
            this.lblSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelect.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.lblSelect.Location = new System.Drawing.Point(504, 461);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(95, 34);
            this.lblSelect.TabIndex = 20;
            this.lblSelect.Text = "已选 0";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI01Left
            // 
            this.UI01Left.Controls.Add(this.treeView1);
            this.UI01Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.UI01Left.Location = new System.Drawing.Point(0, 0);
            this.UI01Left.Name = "UI01Left";
            this.UI01Left.Padding = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.UI01Left.Size = new System.Drawing.Size(205, 500);
            this.UI01Left.TabIndex = 21;
            // 
            // UI01Right
            // 
            this.UI01Right.Controls.Add(this.comboBoxEx1);
            this.UI01Right.Controls.Add(this.lblPage);
            this.UI01Right.Controls.Add(this.btnNext);
            this.UI01Right.Controls.Add(this.btnPrevious);
            this.UI01Right.Controls.Add(this.UI0301);
            this.UI01Right.Controls.Add(this.txtKeyword);
            this.UI01Right.Controls.Add(this.btnSearch);
            this.UI01Right.Controls.Add(this.txtGys);
            this.UI01Right.Controls.Add(this.btnConfirm);
            this.UI01Right.Controls.Add(this.lblSelect);
            this.UI01Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI01Right.Location = new System.Drawing.Point(205, 0);
            this.UI01Right.Name = "UI01Right";
            this.UI01Right.Size = new System.Drawing.Size(695, 500);
            this.UI01Right.TabIndex = 22;
            // 
            // FrmItemSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.UI01Right);
            this.Controls.Add(this.UI01Left);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmItemSelect";
            this.Text = "商品数据";
            this.Load += new System.EventHandler(this.FrmItemSelect_Shown);
            this.UI01Left.ResumeLayout(false);
            this.UI01Right.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.LabelEx btnConfirm;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.DropDownEx txtGys;
        private System.Windows.Forms.TextBoxEx txtKeyword;
        private System.Windows.Forms.LabelEx btnSearch;
        private DataGridViewEx UI0301;
        private System.Windows.Forms.LabelEx btnPrevious;
        private System.Windows.Forms.LabelEx btnNext;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.ComboBoxEx comboBoxEx1;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Panel UI01Left;
        private System.Windows.Forms.Panel UI01Right;
    }
}
