namespace JalriMex.CcTool.UI
{
    partial class FrmSend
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
            this.PNLSearch = new System.Windows.Forms.Panel();
            this.txtAutoSleep = new System.Windows.Forms.NumericUpDownEx();
            this.btnSave = new System.Windows.Forms.LabelEx();
            this.btnDelete = new System.Windows.Forms.LabelEx();
            this.txtBS = new System.Windows.Forms.TextBoxEx();
            this.btnDownload = new System.Windows.Forms.LabelEx();
            this.btnUpload = new System.Windows.Forms.LabelEx();
            this.btnAdd = new System.Windows.Forms.LabelEx();
            this.btnCancel = new System.Windows.Forms.LabelEx();
            this.btnSend = new System.Windows.Forms.LabelEx();
            this.lblAutoSleep = new System.Windows.Forms.Label();
            this.txtAutoSend = new System.Windows.Forms.CheckBoxEx();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.dgv1 = new System.Windows.Forms.DataGridViewEx();
            this.Main = new System.Windows.Forms.Panel();
            this.btnAllTrue = new System.Windows.Forms.LabelEx();
            this.btnAllFalse = new System.Windows.Forms.LabelEx();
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
            this.lblTitle.Size = new System.Drawing.Size(1000, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNLSearch
            // 
            this.PNLSearch.Controls.Add(this.btnAllFalse);
            this.PNLSearch.Controls.Add(this.btnAllTrue);
            this.PNLSearch.Controls.Add(this.txtAutoSleep);
            this.PNLSearch.Controls.Add(this.btnSave);
            this.PNLSearch.Controls.Add(this.btnDelete);
            this.PNLSearch.Controls.Add(this.txtBS);
            this.PNLSearch.Controls.Add(this.btnDownload);
            this.PNLSearch.Controls.Add(this.btnUpload);
            this.PNLSearch.Controls.Add(this.btnAdd);
            this.PNLSearch.Controls.Add(this.btnCancel);
            this.PNLSearch.Controls.Add(this.btnSend);
            this.PNLSearch.Controls.Add(this.lblAutoSleep);
            this.PNLSearch.Controls.Add(this.txtAutoSend);
            this.PNLSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNLSearch.Location = new System.Drawing.Point(0, 518);
            this.PNLSearch.Name = "PNLSearch";
            this.PNLSearch.Size = new System.Drawing.Size(1000, 42);
            this.PNLSearch.TabIndex = 0;
            // 
            // txtAutoSleep
            // 
            this.txtAutoSleep.BackColor = System.Drawing.Color.Transparent;
            this.txtAutoSleep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.txtAutoSleep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAutoSleep.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtAutoSleep.Location = new System.Drawing.Point(537, 0);
            this.txtAutoSleep.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtAutoSleep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtAutoSleep.Name = "txtAutoSleep";
            this.txtAutoSleep.Size = new System.Drawing.Size(129, 32);
            this.txtAutoSleep.TabIndex = 0;
            this.txtAutoSleep.Title = "间隔";
            this.txtAutoSleep.TitleWidth = 32;
            this.txtAutoSleep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.Transparent;
            this.btnSave._Radius = 10;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(840, 0);
            this.btnSave.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存(S)";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnDelete._Border = 0;
            this.btnDelete._BorderColor = System.Drawing.Color.Transparent;
            this.btnDelete._Radius = 10;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(90, 0);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 32);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除(D)";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // txtBS
            // 
            this.txtBS.BackColor = System.Drawing.Color.White;
            this.txtBS.Empty = false;
            this.txtBS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBS.Keyboard = false;
            this.txtBS.Location = new System.Drawing.Point(339, 0);
            this.txtBS.Name = "txtBS";
            this.txtBS.PasswordChar = '\0';
            this.txtBS.Prompt = "";
            this.txtBS.ReadOnly = false;
            this.txtBS.Size = new System.Drawing.Size(131, 32);
            this.txtBS.TabIndex = 0;
            this.txtBS.Title = "*电子秤标识：";
            this.txtBS.TitleWidth = 85;
            this.txtBS.Value = "22";
            // 
            // btnDownload
            // 
            this.btnDownload._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnDownload._Border = 0;
            this.btnDownload._BorderColor = System.Drawing.Color.Transparent;
            this.btnDownload._Radius = 10;
            this.btnDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDownload.ForeColor = System.Drawing.Color.White;
            this.btnDownload.Location = new System.Drawing.Point(170, 0);
            this.btnDownload.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(70, 32);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "下载(E)";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // btnUpload
            // 
            this.btnUpload._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnUpload._Border = 0;
            this.btnUpload._BorderColor = System.Drawing.Color.Transparent;
            this.btnUpload._Radius = 10;
            this.btnUpload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpload.ForeColor = System.Drawing.Color.White;
            this.btnUpload.Location = new System.Drawing.Point(250, 0);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(70, 32);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "上传(B)";
            this.btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUpload.Click += new System.EventHandler(this.BtnUpload_Click);
            // 
            // btnAdd
            // 
            this.btnAdd._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnAdd._Border = 0;
            this.btnAdd._BorderColor = System.Drawing.Color.Transparent;
            this.btnAdd._Radius = 10;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(10, 0);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 32);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "新增(A)";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 1;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel._Radius = 10;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnCancel.Location = new System.Drawing.Point(760, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 32);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnSend
            // 
            this.btnSend._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnSend._Border = 0;
            this.btnSend._BorderColor = System.Drawing.Color.Transparent;
            this.btnSend._Radius = 10;
            this.btnSend.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSend.ForeColor = System.Drawing.Color.White;
            this.btnSend.Location = new System.Drawing.Point(920, 0);
            this.btnSend.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(70, 32);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "下传(L)";
            this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // lblAutoSleep
            // 
            this.lblAutoSleep.AutoSize = true;
            this.lblAutoSleep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAutoSleep.Location = new System.Drawing.Point(666, 8);
            this.lblAutoSleep.Name = "lblAutoSleep";
            this.lblAutoSleep.Size = new System.Drawing.Size(80, 17);
            this.lblAutoSleep.TabIndex = 0;
            this.lblAutoSleep.Text = "分钟自动下传";
            // 
            // txtAutoSend
            // 
            this.txtAutoSend.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAutoSend.Location = new System.Drawing.Point(494, 0);
            this.txtAutoSend.Name = "txtAutoSend";
            this.txtAutoSend.Size = new System.Drawing.Size(47, 32);
            this.txtAutoSend.TabIndex = 0;
            this.txtAutoSend.Title = "";
            this.txtAutoSend.Value = false;
            this.txtAutoSend.CheckedChanged += new System.EventHandler(this.TxtAutoSend_CheckedChanged);
            // 
            // PNLMain
            // 
            this.PNLMain.Controls.Add(this.dgv1);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 0);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Padding = new System.Windows.Forms.Padding(10);
            this.PNLMain.Size = new System.Drawing.Size(1000, 518);
            this.PNLMain.TabIndex = 0;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 10);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(980, 498);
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
            this.Main.Size = new System.Drawing.Size(1000, 560);
            this.Main.TabIndex = 0;
            // 
            // btnAllTrue
            // 
            this.btnAllTrue._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnAllTrue._Border = 0;
            this.btnAllTrue._BorderColor = System.Drawing.Color.Transparent;
            this.btnAllTrue._Radius = 10;
            this.btnAllTrue.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAllTrue.ForeColor = System.Drawing.Color.White;
            this.btnAllTrue.Location = new System.Drawing.Point(330, 0);
            this.btnAllTrue.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnAllTrue.Name = "btnAllTrue";
            this.btnAllTrue.Size = new System.Drawing.Size(70, 32);
            this.btnAllTrue.TabIndex = 0;
            this.btnAllTrue.Text = "全选(T)";
            this.btnAllTrue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAllTrue.Click += new System.EventHandler(this.BtnAllTrue_Click);
            // 
            // btnAllFalse
            // 
            this.btnAllFalse._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnAllFalse._Border = 0;
            this.btnAllFalse._BorderColor = System.Drawing.Color.Transparent;
            this.btnAllFalse._Radius = 10;
            this.btnAllFalse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAllFalse.ForeColor = System.Drawing.Color.White;
            this.btnAllFalse.Location = new System.Drawing.Point(410, 0);
            this.btnAllFalse.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnAllFalse.Name = "btnAllFalse";
            this.btnAllFalse.Size = new System.Drawing.Size(70, 32);
            this.btnAllFalse.TabIndex = 0;
            this.btnAllFalse.Text = "全否(F)";
            this.btnAllFalse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAllFalse.Click += new System.EventHandler(this.BtnAllFalse_Click);
            // 
            // FrmSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.Main);
            this.Controls.Add(this.lblTitle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "电子秤设置";
            this.Load += new System.EventHandler(this.FrmItemSend_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSend_FormClosing);
            this.PNLSearch.ResumeLayout(false);
            this.PNLSearch.PerformLayout();
            this.PNLMain.ResumeLayout(false);
            this.Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel PNLSearch;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.TitleEx lblTitle;
        private System.Windows.Forms.LabelEx btnSave;
        private System.Windows.Forms.LabelEx btnDelete;
        private System.Windows.Forms.LabelEx btnAdd;
        private System.Windows.Forms.Panel Main;
        private System.Windows.Forms.DataGridViewEx dgv1;
        private System.Windows.Forms.CheckBoxEx txtAutoSend;
        private System.Windows.Forms.NumericUpDownEx txtAutoSleep;
        private System.Windows.Forms.TextBoxEx txtBS;
        private System.Windows.Forms.Label lblAutoSleep;
        private System.Windows.Forms.LabelEx btnCancel;
        private System.Windows.Forms.LabelEx btnDownload;
        private System.Windows.Forms.LabelEx btnUpload;
        private System.Windows.Forms.LabelEx btnSend;
        private System.Windows.Forms.LabelEx btnAllFalse;
        private System.Windows.Forms.LabelEx btnAllTrue;
    }
}
