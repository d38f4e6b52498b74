namespace JalriMex.UI
{
    partial class FrmThemeManager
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.UI02 = new System.Windows.Forms.Panel();
            this.dgv1 = new DataGridViewEx();
            this.UI01 = new System.Windows.Forms.Panel();
            this.UI0101 = new System.Windows.Forms.Label();
            this.txtStop = new System.Windows.Forms.ComboBoxEx();
            this.btnAdd = new System.Windows.Forms.LabelEx();
            this.txtName = new System.Windows.Forms.TextBoxEx();
            this.btnSearch = new System.Windows.Forms.LabelEx();
            this.UI02.SuspendLayout();
            this.UI01.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.White;
            this.UI02.Controls.Add(this.dgv1);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 60);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI02.Size = new System.Drawing.Size(1266, 630);
            this.UI02.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = System.Drawing.Color.Transparent;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 0);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(1256, 630);
            this.dgv1.TabIndex = 1;
            this.dgv1.Title = "暂无数据~";
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Controls.Add(this.txtStop);
            this.UI01.Controls.Add(this.btnAdd);
            this.UI01.Controls.Add(this.txtName);
            this.UI01.Controls.Add(this.btnSearch);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(1266, 60);
            this.UI01.TabIndex = 0;
            // 
            // UI0101
            // 
            this.UI0101.AutoSize = true;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.UI0101.Location = new System.Drawing.Point(130, 22);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(500, 17);
            this.UI0101.TabIndex = 1;
            this.UI0101.Text = "支持两级结构，先创建一级主题，再建二级主题；如果存在二级，模板只可添加到第二级主题";
            // 
            // txtStop
            // 
            this.txtStop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtStop.BackColor = System.Drawing.Color.White;
            this.txtStop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtStop.Items = null;
            this.txtStop.Line = false;
            this.txtStop.Location = new System.Drawing.Point(956, 13);
            this.txtStop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStop.Name = "txtStop";
            this.txtStop.Size = new System.Drawing.Size(220, 34);
            this.txtStop.TabIndex = 1;
            this.txtStop.Title = "状态";
            this.txtStop.TitleWidth = 40;
            this.txtStop.Value = "";
            // 
            // btnAdd
            // 
            this.btnAdd._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnAdd._Border = 0;
            this.btnAdd._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnAdd._Radius = 10;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(10, 14);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "新增一级主题(N)";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // txtName
            // 
            this.txtName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Button = false;
            this.txtName.Empty = false;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.Keyboard = false;
            this.txtName.Location = new System.Drawing.Point(726, 13);
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.Prompt = "主题名称";
            this.txtName.ReadOnly = false;
            this.txtName.Required = false;
            this.txtName.Size = new System.Drawing.Size(220, 34);
            this.txtName.TabIndex = 0;
            this.txtName.Title = "主题";
            this.txtName.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtName.TitleWidth = 40;
            this.txtName.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSearch._Radius = 10;
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(1186, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 34);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜索(S)";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // FrmThemeManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1266, 690);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThemeManager";
            this.Text = "模板主题管理";
            this.Load += new System.EventHandler(this.FrmThemeManager_Load);
            this.UI02.ResumeLayout(false);
            this.UI01.ResumeLayout(false);
            this.UI01.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel UI01;
        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.TextBoxEx txtName;
        private System.Windows.Forms.LabelEx btnSearch;
        public System.Windows.Forms.LabelEx btnAdd;
        private System.Windows.Forms.ComboBoxEx txtStop;
        private DataGridViewEx dgv1;
        private System.Windows.Forms.Label UI0101;
    }
}
