namespace JalriMex.DBAPI.UI
{
    partial class FrmMain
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
            this.UI03 = new System.Windows.Forms.Panel();
            this.btnPrewiev = new System.Windows.Forms.LabelEx();
            this.UI0302 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblREADTYPE = new System.Windows.Forms.Label();
            this.lblREADTYPE0 = new System.Windows.Forms.RadioEx();
            this.lblREADTYPE1 = new System.Windows.Forms.RadioEx();
            this.lblCOPY_DB = new System.Windows.Forms.Label();
            this.lblCOPY_DB0 = new System.Windows.Forms.RadioEx();
            this.lblCOPY_DB1 = new System.Windows.Forms.RadioEx();
            this.lblFLAGCZFS = new System.Windows.Forms.Label();
            this.lblFLAGCZFS1 = new System.Windows.Forms.TextBoxEx();
            this.lblFLAGCZFS2 = new System.Windows.Forms.TextBoxEx();
            this.lblFLAGCZFS0 = new System.Windows.Forms.TextBoxEx();
            this.lblUPDATE_SP_DJ = new System.Windows.Forms.RadioBoxEx();
            this.lblUPDATE_SP_TJ = new System.Windows.Forms.RadioBoxEx();
            this.lblFLAGLS = new System.Windows.Forms.RadioBoxEx();
            this.lblAUTOASYNC = new System.Windows.Forms.RadioBoxEx();
            this.lblASYNCSLEEP = new System.Windows.Forms.NumericUpDownEx();
            this.UI0301 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtPRODUCT = new System.Windows.Forms.TextBoxEx();
            this.txtPRODUCT1 = new System.Windows.Forms.LabelEx();
            this.txtPRODUCT2 = new System.Windows.Forms.LabelEx();
            this.txtPRODUCT3 = new System.Windows.Forms.Label();
            this.txtSERVER = new System.Windows.Forms.TextBoxEx();
            this.txtDATABASE = new System.Windows.Forms.TextBoxEx();
            this.txtDB1 = new System.Windows.Forms.LabelEx();
            this.txtUSERNAME = new System.Windows.Forms.TextBoxEx();
            this.txtPASSWORD = new System.Windows.Forms.TextBoxEx();
            this.txtSHOP = new System.Windows.Forms.TextBoxEx();
            this.txtGROUP = new System.Windows.Forms.TextBoxEx();
            this.txtGROUP1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0202 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0203 = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.LabelEx();
            this.btnPrevious = new System.Windows.Forms.LabelEx();
            this.UI0201 = new System.Windows.Forms.Panel();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnSearch = new System.Windows.Forms.LabelEx();
            this.btnRefresh = new System.Windows.Forms.LabelEx();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI03.SuspendLayout();
            this.UI0302.SuspendLayout();
            this.UI0301.SuspendLayout();
            this.txtPRODUCT.SuspendLayout();
            this.txtDATABASE.SuspendLayout();
            this.UI02.SuspendLayout();
            this.UI0203.SuspendLayout();
            this.UI0201.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI03
            // 
            this.UI03.Controls.Add(this.btnPrewiev);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Controls.Add(this.btnSave);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Location = new System.Drawing.Point(0, 438);
            this.UI03.Name = "UI03";
            this.UI03.Padding = new System.Windows.Forms.Padding(10);
            this.UI03.Size = new System.Drawing.Size(1366, 330);
            this.UI03.TabIndex = 15;
            // 
            // btnPrewiev
            // 
            this.btnPrewiev._BackColor = System.Drawing.Color.White;
            this.btnPrewiev._Border = 1;
            this.btnPrewiev._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnPrewiev._Radius = 10;
            this.btnPrewiev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrewiev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrewiev.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrewiev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnPrewiev.Location = new System.Drawing.Point(1166, 286);
            this.btnPrewiev.Name = "btnPrewiev";
            this.btnPrewiev.Size = new System.Drawing.Size(90, 34);
            this.btnPrewiev.TabIndex = 25;
            this.btnPrewiev.Text = "预览";
            this.btnPrewiev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrewiev.Click += new System.EventHandler(this.Prewiev_Click);
            // 
            // UI0302
            // 
            this.UI0302.BackColor = System.Drawing.Color.White;
            this.UI0302.Controls.Add(this.lblREADTYPE);
            this.UI0302.Controls.Add(this.lblREADTYPE0);
            this.UI0302.Controls.Add(this.lblREADTYPE1);
            this.UI0302.Controls.Add(this.lblCOPY_DB);
            this.UI0302.Controls.Add(this.lblCOPY_DB0);
            this.UI0302.Controls.Add(this.lblCOPY_DB1);
            this.UI0302.Controls.Add(this.lblFLAGCZFS);
            this.UI0302.Controls.Add(this.lblFLAGCZFS1);
            this.UI0302.Controls.Add(this.lblFLAGCZFS2);
            this.UI0302.Controls.Add(this.lblFLAGCZFS0);
            this.UI0302.Controls.Add(this.lblUPDATE_SP_DJ);
            this.UI0302.Controls.Add(this.lblUPDATE_SP_TJ);
            this.UI0302.Controls.Add(this.lblFLAGLS);
            this.UI0302.Controls.Add(this.lblAUTOASYNC);
            this.UI0302.Controls.Add(this.lblASYNCSLEEP);
            this.UI0302.Dock = System.Windows.Forms.DockStyle.Left;
            this.UI0302.Location = new System.Drawing.Point(525, 10);
            this.UI0302.Name = "UI0302";
            this.UI0302.Padding = new System.Windows.Forms.Padding(1);
            this.UI0302.Size = new System.Drawing.Size(370, 310);
            this.UI0302.TabIndex = 24;
            // 
            // lblREADTYPE
            // 
            this.lblREADTYPE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblREADTYPE.BackColor = System.Drawing.Color.Transparent;
            this.lblREADTYPE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblREADTYPE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblREADTYPE.Location = new System.Drawing.Point(1, 1);
            this.lblREADTYPE.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblREADTYPE.Name = "lblREADTYPE";
            this.lblREADTYPE.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblREADTYPE.Size = new System.Drawing.Size(89, 34);
            this.lblREADTYPE.TabIndex = 23;
            this.lblREADTYPE.Text = "更新方式：";
            this.lblREADTYPE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblREADTYPE0
            // 
            this.lblREADTYPE0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblREADTYPE0.BackColor = System.Drawing.Color.White;
            this.lblREADTYPE0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblREADTYPE0.Checked = false;
            this.lblREADTYPE0.Code = null;
            this.lblREADTYPE0.Location = new System.Drawing.Point(90, 1);
            this.lblREADTYPE0.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblREADTYPE0.Name = "lblREADTYPE0";
            this.lblREADTYPE0.Size = new System.Drawing.Size(90, 34);
            this.lblREADTYPE0.TabIndex = 21;
            this.lblREADTYPE0.TabStop = false;
            this.lblREADTYPE0.Tag = "0";
            this.lblREADTYPE0.Value = "全量";
            this.lblREADTYPE0.CheckedChanged += new System.EventHandler(this.READTYPE_CheckedChanged);
            // 
            // lblREADTYPE1
            // 
            this.lblREADTYPE1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblREADTYPE1.BackColor = System.Drawing.Color.White;
            this.lblREADTYPE1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblREADTYPE1.Checked = true;
            this.lblREADTYPE1.Code = null;
            this.lblREADTYPE1.Location = new System.Drawing.Point(180, 1);
            this.lblREADTYPE1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblREADTYPE1.Name = "lblREADTYPE1";
            this.lblREADTYPE1.Size = new System.Drawing.Size(186, 34);
            this.lblREADTYPE1.TabIndex = 21;
            this.lblREADTYPE1.TabStop = false;
            this.lblREADTYPE1.Tag = "1";
            this.lblREADTYPE1.Value = "增量";
            this.lblREADTYPE1.CheckedChanged += new System.EventHandler(this.READTYPE_CheckedChanged);
            // 
            // lblCOPY_DB
            // 
            this.lblCOPY_DB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCOPY_DB.BackColor = System.Drawing.Color.Transparent;
            this.lblCOPY_DB.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCOPY_DB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCOPY_DB.Location = new System.Drawing.Point(1, 40);
            this.lblCOPY_DB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblCOPY_DB.Name = "lblCOPY_DB";
            this.lblCOPY_DB.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblCOPY_DB.Size = new System.Drawing.Size(89, 34);
            this.lblCOPY_DB.TabIndex = 24;
            this.lblCOPY_DB.Text = "连接方式：";
            this.lblCOPY_DB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCOPY_DB0
            // 
            this.lblCOPY_DB0.BackColor = System.Drawing.Color.White;
            this.lblCOPY_DB0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblCOPY_DB0.Checked = true;
            this.lblCOPY_DB0.Code = null;
            this.lblCOPY_DB0.Location = new System.Drawing.Point(90, 40);
            this.lblCOPY_DB0.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblCOPY_DB0.Name = "lblCOPY_DB0";
            this.lblCOPY_DB0.Size = new System.Drawing.Size(90, 34);
            this.lblCOPY_DB0.TabIndex = 25;
            this.lblCOPY_DB0.TabStop = false;
            this.lblCOPY_DB0.Tag = "0";
            this.lblCOPY_DB0.Value = "直连";
            this.lblCOPY_DB0.CheckedChanged += new System.EventHandler(this.COPYDB_CheckedChanged);
            // 
            // lblCOPY_DB1
            // 
            this.lblCOPY_DB1.BackColor = System.Drawing.Color.White;
            this.lblCOPY_DB1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblCOPY_DB1.Checked = false;
            this.lblCOPY_DB1.Code = null;
            this.lblCOPY_DB1.Location = new System.Drawing.Point(180, 40);
            this.lblCOPY_DB1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblCOPY_DB1.Name = "lblCOPY_DB1";
            this.lblCOPY_DB1.Size = new System.Drawing.Size(186, 34);
            this.lblCOPY_DB1.TabIndex = 26;
            this.lblCOPY_DB1.TabStop = false;
            this.lblCOPY_DB1.Tag = "1";
            this.lblCOPY_DB1.Value = "复制";
            this.lblCOPY_DB1.CheckedChanged += new System.EventHandler(this.COPYDB_CheckedChanged);
            // 
            // lblFLAGCZFS
            // 
            this.lblFLAGCZFS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFLAGCZFS.BackColor = System.Drawing.Color.Transparent;
            this.lblFLAGCZFS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFLAGCZFS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblFLAGCZFS.Location = new System.Drawing.Point(1, 79);
            this.lblFLAGCZFS.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblFLAGCZFS.Name = "lblFLAGCZFS";
            this.lblFLAGCZFS.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFLAGCZFS.Size = new System.Drawing.Size(89, 34);
            this.lblFLAGCZFS.TabIndex = 27;
            this.lblFLAGCZFS.Text = "称重方式：";
            this.lblFLAGCZFS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFLAGCZFS1
            // 
            this.lblFLAGCZFS1.BackColor = System.Drawing.Color.White;
            this.lblFLAGCZFS1.Button = false;
            this.lblFLAGCZFS1.Empty = false;
            this.lblFLAGCZFS1.Keyboard = false;
            this.lblFLAGCZFS1.Location = new System.Drawing.Point(90, 79);
            this.lblFLAGCZFS1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblFLAGCZFS1.Name = "lblFLAGCZFS1";
            this.lblFLAGCZFS1.PasswordChar = '\0';
            this.lblFLAGCZFS1.Prompt = "";
            this.lblFLAGCZFS1.ReadOnly = false;
            this.lblFLAGCZFS1.Required = false;
            this.lblFLAGCZFS1.Size = new System.Drawing.Size(92, 34);
            this.lblFLAGCZFS1.TabIndex = 28;
            this.lblFLAGCZFS1.TabStop = false;
            this.lblFLAGCZFS1.Title = "称重";
            this.lblFLAGCZFS1.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFLAGCZFS1.TitleWidth = 37;
            this.lblFLAGCZFS1.Value = "1";
            // 
            // lblFLAGCZFS2
            // 
            this.lblFLAGCZFS2.BackColor = System.Drawing.Color.White;
            this.lblFLAGCZFS2.Button = false;
            this.lblFLAGCZFS2.Empty = false;
            this.lblFLAGCZFS2.Keyboard = false;
            this.lblFLAGCZFS2.Location = new System.Drawing.Point(182, 79);
            this.lblFLAGCZFS2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblFLAGCZFS2.Name = "lblFLAGCZFS2";
            this.lblFLAGCZFS2.PasswordChar = '\0';
            this.lblFLAGCZFS2.Prompt = "";
            this.lblFLAGCZFS2.ReadOnly = false;
            this.lblFLAGCZFS2.Required = false;
            this.lblFLAGCZFS2.Size = new System.Drawing.Size(92, 34);
            this.lblFLAGCZFS2.TabIndex = 29;
            this.lblFLAGCZFS2.TabStop = false;
            this.lblFLAGCZFS2.Title = "计件";
            this.lblFLAGCZFS2.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFLAGCZFS2.TitleWidth = 37;
            this.lblFLAGCZFS2.Value = "2";
            // 
            // lblFLAGCZFS0
            // 
            this.lblFLAGCZFS0.BackColor = System.Drawing.Color.White;
            this.lblFLAGCZFS0.Button = false;
            this.lblFLAGCZFS0.Empty = false;
            this.lblFLAGCZFS0.Keyboard = false;
            this.lblFLAGCZFS0.Location = new System.Drawing.Point(274, 79);
            this.lblFLAGCZFS0.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lblFLAGCZFS0.Name = "lblFLAGCZFS0";
            this.lblFLAGCZFS0.PasswordChar = '\0';
            this.lblFLAGCZFS0.Prompt = "";
            this.lblFLAGCZFS0.ReadOnly = false;
            this.lblFLAGCZFS0.Required = false;
            this.lblFLAGCZFS0.Size = new System.Drawing.Size(92, 34);
            this.lblFLAGCZFS0.TabIndex = 30;
            this.lblFLAGCZFS0.TabStop = false;
            this.lblFLAGCZFS0.Title = "普通";
            this.lblFLAGCZFS0.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFLAGCZFS0.TitleWidth = 37;
            this.lblFLAGCZFS0.Value = "0";
            // 
            // lblUPDATE_SP_DJ
            // 
            this.lblUPDATE_SP_DJ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUPDATE_SP_DJ.BackColor = System.Drawing.Color.Transparent;
            this.lblUPDATE_SP_DJ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblUPDATE_SP_DJ.Checked = true;
            this.lblUPDATE_SP_DJ.Code = null;
            this.lblUPDATE_SP_DJ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUPDATE_SP_DJ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblUPDATE_SP_DJ.Location = new System.Drawing.Point(11, 118);
            this.lblUPDATE_SP_DJ.Margin = new System.Windows.Forms.Padding(10, 0, 0, 5);
            this.lblUPDATE_SP_DJ.Name = "lblUPDATE_SP_DJ";
            this.lblUPDATE_SP_DJ.Size = new System.Drawing.Size(355, 34);
            this.lblUPDATE_SP_DJ.TabIndex = 31;
            this.lblUPDATE_SP_DJ.TabStop = false;
            this.lblUPDATE_SP_DJ.Title = "更新单价：";
            this.lblUPDATE_SP_DJ.TitleWidth = 79;
            this.lblUPDATE_SP_DJ.Visible = false;
            this.lblUPDATE_SP_DJ.CheckedChanged += new System.EventHandler(this.UPDATE_SP_DJ_CheckedChanged);
            // 
            // lblUPDATE_SP_TJ
            // 
            this.lblUPDATE_SP_TJ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUPDATE_SP_TJ.BackColor = System.Drawing.Color.Transparent;
            this.lblUPDATE_SP_TJ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblUPDATE_SP_TJ.Checked = true;
            this.lblUPDATE_SP_TJ.Code = null;
            this.lblUPDATE_SP_TJ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUPDATE_SP_TJ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblUPDATE_SP_TJ.Location = new System.Drawing.Point(11, 157);
            this.lblUPDATE_SP_TJ.Margin = new System.Windows.Forms.Padding(10, 0, 0, 5);
            this.lblUPDATE_SP_TJ.Name = "lblUPDATE_SP_TJ";
            this.lblUPDATE_SP_TJ.Size = new System.Drawing.Size(355, 34);
            this.lblUPDATE_SP_TJ.TabIndex = 16;
            this.lblUPDATE_SP_TJ.TabStop = false;
            this.lblUPDATE_SP_TJ.Title = "同步特价：";
            this.lblUPDATE_SP_TJ.TitleWidth = 79;
            this.lblUPDATE_SP_TJ.Visible = false;
            this.lblUPDATE_SP_TJ.CheckedChanged += new System.EventHandler(this.UPDATE_SP_TJ_CheckedChanged);
            // 
            // lblFLAGLS
            // 
            this.lblFLAGLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFLAGLS.BackColor = System.Drawing.Color.Transparent;
            this.lblFLAGLS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblFLAGLS.Checked = true;
            this.lblFLAGLS.Code = null;
            this.lblFLAGLS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFLAGLS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblFLAGLS.Location = new System.Drawing.Point(11, 196);
            this.lblFLAGLS.Margin = new System.Windows.Forms.Padding(10, 0, 0, 5);
            this.lblFLAGLS.Name = "lblFLAGLS";
            this.lblFLAGLS.Size = new System.Drawing.Size(355, 34);
            this.lblFLAGLS.TabIndex = 16;
            this.lblFLAGLS.TabStop = false;
            this.lblFLAGLS.Title = "是否连锁：";
            this.lblFLAGLS.TitleWidth = 79;
            this.lblFLAGLS.CheckedChanged += new System.EventHandler(this.FLAGLS_CheckedChanged);
            // 
            // lblAUTOASYNC
            // 
            this.lblAUTOASYNC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAUTOASYNC.BackColor = System.Drawing.Color.Transparent;
            this.lblAUTOASYNC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblAUTOASYNC.Checked = true;
            this.lblAUTOASYNC.Code = null;
            this.lblAUTOASYNC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAUTOASYNC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAUTOASYNC.Location = new System.Drawing.Point(11, 235);
            this.lblAUTOASYNC.Margin = new System.Windows.Forms.Padding(10, 0, 0, 5);
            this.lblAUTOASYNC.Name = "lblAUTOASYNC";
            this.lblAUTOASYNC.Size = new System.Drawing.Size(133, 34);
            this.lblAUTOASYNC.TabIndex = 32;
            this.lblAUTOASYNC.TabStop = false;
            this.lblAUTOASYNC.Title = "自动同步：";
            this.lblAUTOASYNC.TitleWidth = 79;
            this.lblAUTOASYNC.CheckedChanged += new System.EventHandler(this.AUTOASYNC_CheckedChanged);
            // 
            // lblASYNCSLEEP
            // 
            this.lblASYNCSLEEP.BackColor = System.Drawing.Color.White;
            this.lblASYNCSLEEP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblASYNCSLEEP.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lblASYNCSLEEP.Location = new System.Drawing.Point(154, 235);
            this.lblASYNCSLEEP.Margin = new System.Windows.Forms.Padding(10, 0, 0, 5);
            this.lblASYNCSLEEP.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.lblASYNCSLEEP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lblASYNCSLEEP.Name = "lblASYNCSLEEP";
            this.lblASYNCSLEEP.Size = new System.Drawing.Size(212, 34);
            this.lblASYNCSLEEP.TabIndex = 33;
            this.lblASYNCSLEEP.TabStop = false;
            this.lblASYNCSLEEP.Title = "间隔(分钟)";
            this.lblASYNCSLEEP.TitleWidth = 80;
            this.lblASYNCSLEEP.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UI0301
            // 
            this.UI0301.BackColor = System.Drawing.Color.Transparent;
            this.UI0301.Controls.Add(this.txtPRODUCT);
            this.UI0301.Controls.Add(this.txtSERVER);
            this.UI0301.Controls.Add(this.txtDATABASE);
            this.UI0301.Controls.Add(this.txtUSERNAME);
            this.UI0301.Controls.Add(this.txtPASSWORD);
            this.UI0301.Controls.Add(this.txtSHOP);
            this.UI0301.Controls.Add(this.txtGROUP);
            this.UI0301.Controls.Add(this.txtGROUP1);
            this.UI0301.Dock = System.Windows.Forms.DockStyle.Left;
            this.UI0301.Location = new System.Drawing.Point(10, 10);
            this.UI0301.Name = "UI0301";
            this.UI0301.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.UI0301.Size = new System.Drawing.Size(515, 310);
            this.UI0301.TabIndex = 22;
            // 
            // txtPRODUCT
            // 
            this.txtPRODUCT.BackColor = System.Drawing.Color.White;
            this.txtPRODUCT.Button = false;
            this.txtPRODUCT.Controls.Add(this.txtPRODUCT1);
            this.txtPRODUCT.Controls.Add(this.txtPRODUCT2);
            this.txtPRODUCT.Controls.Add(this.txtPRODUCT3);
            this.txtPRODUCT.Empty = false;
            this.txtPRODUCT.Keyboard = false;
            this.txtPRODUCT.Location = new System.Drawing.Point(1, 0);
            this.txtPRODUCT.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtPRODUCT.Name = "txtPRODUCT";
            this.txtPRODUCT.PasswordChar = '\0';
            this.txtPRODUCT.Prompt = "";
            this.txtPRODUCT.ReadOnly = false;
            this.txtPRODUCT.Required = false;
            this.txtPRODUCT.Size = new System.Drawing.Size(505, 34);
            this.txtPRODUCT.TabIndex = 0;
            this.txtPRODUCT.TabStop = false;
            this.txtPRODUCT.Title = "产品：";
            this.txtPRODUCT.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPRODUCT.TitleWidth = 100;
            this.txtPRODUCT.Value = "";
            // 
            // txtPRODUCT1
            // 
            this.txtPRODUCT1._BackColor = System.Drawing.Color.White;
            this.txtPRODUCT1._Border = 1;
            this.txtPRODUCT1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.txtPRODUCT1._Radius = 10;
            this.txtPRODUCT1.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtPRODUCT1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPRODUCT1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.txtPRODUCT1.Location = new System.Drawing.Point(325, 0);
            this.txtPRODUCT1.Margin = new System.Windows.Forms.Padding(5, 0, 10, 5);
            this.txtPRODUCT1.Name = "txtPRODUCT1";
            this.txtPRODUCT1.Size = new System.Drawing.Size(90, 34);
            this.txtPRODUCT1.TabIndex = 30;
            this.txtPRODUCT1.Text = "选择类型";
            this.txtPRODUCT1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtPRODUCT1.Click += new System.EventHandler(this.BtnBrand_Click);
            // 
            // txtPRODUCT2
            // 
            this.txtPRODUCT2._BackColor = System.Drawing.Color.White;
            this.txtPRODUCT2._Border = 1;
            this.txtPRODUCT2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.txtPRODUCT2._Radius = 10;
            this.txtPRODUCT2.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtPRODUCT2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPRODUCT2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.txtPRODUCT2.Location = new System.Drawing.Point(415, 0);
            this.txtPRODUCT2.Margin = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.txtPRODUCT2.Name = "txtPRODUCT2";
            this.txtPRODUCT2.Size = new System.Drawing.Size(90, 34);
            this.txtPRODUCT2.TabIndex = 31;
            this.txtPRODUCT2.Text = "导出模板";
            this.txtPRODUCT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtPRODUCT2.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // txtPRODUCT3
            // 
            this.txtPRODUCT3.BackColor = System.Drawing.Color.Transparent;
            this.txtPRODUCT3.Location = new System.Drawing.Point(101, 2);
            this.txtPRODUCT3.Name = "txtPRODUCT3";
            this.txtPRODUCT3.Size = new System.Drawing.Size(193, 30);
            this.txtPRODUCT3.TabIndex = 30;
            this.txtPRODUCT3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSERVER
            // 
            this.txtSERVER.BackColor = System.Drawing.Color.White;
            this.txtSERVER.Button = false;
            this.txtSERVER.Empty = false;
            this.txtSERVER.Keyboard = false;
            this.txtSERVER.Location = new System.Drawing.Point(1, 39);
            this.txtSERVER.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtSERVER.Name = "txtSERVER";
            this.txtSERVER.PasswordChar = '\0';
            this.txtSERVER.Prompt = "";
            this.txtSERVER.ReadOnly = false;
            this.txtSERVER.Required = false;
            this.txtSERVER.Size = new System.Drawing.Size(505, 34);
            this.txtSERVER.TabIndex = 0;
            this.txtSERVER.Title = "服务器：";
            this.txtSERVER.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSERVER.TitleWidth = 100;
            this.txtSERVER.Value = "";
            // 
            // txtDATABASE
            // 
            this.txtDATABASE.BackColor = System.Drawing.Color.White;
            this.txtDATABASE.Button = false;
            this.txtDATABASE.Controls.Add(this.txtDB1);
            this.txtDATABASE.Empty = false;
            this.txtDATABASE.Keyboard = false;
            this.txtDATABASE.Location = new System.Drawing.Point(1, 78);
            this.txtDATABASE.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtDATABASE.Name = "txtDATABASE";
            this.txtDATABASE.PasswordChar = '\0';
            this.txtDATABASE.Prompt = "";
            this.txtDATABASE.ReadOnly = false;
            this.txtDATABASE.Required = false;
            this.txtDATABASE.Size = new System.Drawing.Size(505, 34);
            this.txtDATABASE.TabIndex = 25;
            this.txtDATABASE.Title = "数据库：";
            this.txtDATABASE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDATABASE.TitleWidth = 100;
            this.txtDATABASE.Value = "";
            // 
            // txtDB1
            // 
            this.txtDB1._BackColor = System.Drawing.Color.White;
            this.txtDB1._Border = 1;
            this.txtDB1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.txtDB1._Radius = 10;
            this.txtDB1.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtDB1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDB1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.txtDB1.Location = new System.Drawing.Point(415, 0);
            this.txtDB1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.txtDB1.Name = "txtDB1";
            this.txtDB1.Size = new System.Drawing.Size(90, 34);
            this.txtDB1.TabIndex = 12;
            this.txtDB1.Text = "选择数据库";
            this.txtDB1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtDB1.Click += new System.EventHandler(this.DATABASE_Click);
            // 
            // txtUSERNAME
            // 
            this.txtUSERNAME.BackColor = System.Drawing.Color.White;
            this.txtUSERNAME.Button = false;
            this.txtUSERNAME.Empty = false;
            this.txtUSERNAME.Keyboard = false;
            this.txtUSERNAME.Location = new System.Drawing.Point(1, 117);
            this.txtUSERNAME.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtUSERNAME.Name = "txtUSERNAME";
            this.txtUSERNAME.PasswordChar = '\0';
            this.txtUSERNAME.Prompt = "";
            this.txtUSERNAME.ReadOnly = false;
            this.txtUSERNAME.Required = false;
            this.txtUSERNAME.Size = new System.Drawing.Size(505, 34);
            this.txtUSERNAME.TabIndex = 26;
            this.txtUSERNAME.Title = "账号：";
            this.txtUSERNAME.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUSERNAME.TitleWidth = 100;
            this.txtUSERNAME.Value = "";
            // 
            // txtPASSWORD
            // 
            this.txtPASSWORD.BackColor = System.Drawing.Color.White;
            this.txtPASSWORD.Button = false;
            this.txtPASSWORD.Empty = false;
            this.txtPASSWORD.Keyboard = false;
            this.txtPASSWORD.Location = new System.Drawing.Point(1, 156);
            this.txtPASSWORD.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtPASSWORD.Name = "txtPASSWORD";
            this.txtPASSWORD.PasswordChar = '●';
            this.txtPASSWORD.Prompt = "";
            this.txtPASSWORD.ReadOnly = false;
            this.txtPASSWORD.Required = false;
            this.txtPASSWORD.Size = new System.Drawing.Size(505, 34);
            this.txtPASSWORD.TabIndex = 27;
            this.txtPASSWORD.Title = "密码：";
            this.txtPASSWORD.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPASSWORD.TitleWidth = 100;
            this.txtPASSWORD.Value = "";
            // 
            // txtSHOP
            // 
            this.txtSHOP.BackColor = System.Drawing.Color.White;
            this.txtSHOP.Button = false;
            this.txtSHOP.Empty = false;
            this.txtSHOP.Keyboard = false;
            this.txtSHOP.Location = new System.Drawing.Point(1, 195);
            this.txtSHOP.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtSHOP.Name = "txtSHOP";
            this.txtSHOP.PasswordChar = '\0';
            this.txtSHOP.Prompt = "";
            this.txtSHOP.ReadOnly = false;
            this.txtSHOP.Required = false;
            this.txtSHOP.Size = new System.Drawing.Size(505, 34);
            this.txtSHOP.TabIndex = 28;
            this.txtSHOP.Title = "门店编码：";
            this.txtSHOP.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSHOP.TitleWidth = 100;
            this.txtSHOP.Value = "";
            // 
            // txtGROUP
            // 
            this.txtGROUP.BackColor = System.Drawing.Color.White;
            this.txtGROUP.Button = false;
            this.txtGROUP.Empty = false;
            this.txtGROUP.Keyboard = false;
            this.txtGROUP.Location = new System.Drawing.Point(1, 234);
            this.txtGROUP.Margin = new System.Windows.Forms.Padding(0);
            this.txtGROUP.Name = "txtGROUP";
            this.txtGROUP.PasswordChar = '\0';
            this.txtGROUP.Prompt = "";
            this.txtGROUP.ReadOnly = false;
            this.txtGROUP.Required = false;
            this.txtGROUP.Size = new System.Drawing.Size(505, 34);
            this.txtGROUP.TabIndex = 29;
            this.txtGROUP.Title = "柜组/分类：";
            this.txtGROUP.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtGROUP.TitleWidth = 100;
            this.txtGROUP.Value = "";
            // 
            // txtGROUP1
            // 
            this.txtGROUP1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGROUP1.ForeColor = System.Drawing.Color.Red;
            this.txtGROUP1.Location = new System.Drawing.Point(101, 268);
            this.txtGROUP1.Margin = new System.Windows.Forms.Padding(100, 0, 0, 0);
            this.txtGROUP1.Name = "txtGROUP1";
            this.txtGROUP1.Size = new System.Drawing.Size(405, 26);
            this.txtGROUP1.TabIndex = 5;
            this.txtGROUP1.Text = "提示：多个柜组请使用；隔开，如A01;A02";
            this.txtGROUP1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSave._Radius = 10;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(1266, 286);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 34);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "确定";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.Transparent;
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.UI02.Size = new System.Drawing.Size(1366, 398);
            this.UI02.TabIndex = 16;
            // 
            // UI0202
            // 
            this.UI0202.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0202.Location = new System.Drawing.Point(10, 51);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new System.Drawing.Size(1346, 313);
            this.UI0202.TabIndex = 6;
            // 
            // UI0203
            // 
            this.UI0203.Controls.Add(this.lblTotal);
            this.UI0203.Controls.Add(this.btnNext);
            this.UI0203.Controls.Add(this.btnPrevious);
            this.UI0203.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI0203.Location = new System.Drawing.Point(10, 364);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new System.Drawing.Size(1346, 34);
            this.UI0203.TabIndex = 10;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lblTotal.Location = new System.Drawing.Point(847, 6);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(279, 24);
            this.lblTotal.TabIndex = 9;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNext
            // 
            this.btnNext._BackColor = System.Drawing.Color.Gainsboro;
            this.btnNext._Border = 0;
            this.btnNext._BorderColor = System.Drawing.Color.Gainsboro;
            this.btnNext._Radius = 10;
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.btnNext.Location = new System.Drawing.Point(1256, 0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 34);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "下一页";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.Click += new System.EventHandler(this.PageDn_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious._BackColor = System.Drawing.Color.Gainsboro;
            this.btnPrevious._Border = 0;
            this.btnPrevious._BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPrevious._Radius = 10;
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrevious.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.btnPrevious.Location = new System.Drawing.Point(1156, 0);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 34);
            this.btnPrevious.TabIndex = 7;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrevious.Click += new System.EventHandler(this.PageUp_Click);
            // 
            // UI0201
            // 
            this.UI0201.Controls.Add(this.txtKeyword);
            this.UI0201.Controls.Add(this.btnSearch);
            this.UI0201.Controls.Add(this.btnRefresh);
            this.UI0201.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI0201.Location = new System.Drawing.Point(10, 10);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(1346, 41);
            this.UI0201.TabIndex = 9;
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Button = false;
            this.txtKeyword.Empty = false;
            this.txtKeyword.Keyboard = false;
            this.txtKeyword.Location = new System.Drawing.Point(0, 0);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请输入";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Required = false;
            this.txtKeyword.Size = new System.Drawing.Size(220, 34);
            this.txtKeyword.TabIndex = 8;
            this.txtKeyword.TabStop = false;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSearch._Radius = 10;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(230, 0);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 34);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.Query_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.White;
            this.btnRefresh._Border = 1;
            this.btnRefresh._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnRefresh._Radius = 10;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnRefresh.Location = new System.Drawing.Point(1256, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 34);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(1366, 40);
            this.UI01.TabIndex = 18;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI03);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.Text = "软件对接";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            this.UI03.ResumeLayout(false);
            this.UI0302.ResumeLayout(false);
            this.UI0301.ResumeLayout(false);
            this.txtPRODUCT.ResumeLayout(false);
            this.txtDATABASE.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.UI0203.ResumeLayout(false);
            this.UI0201.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.RadioEx lblREADTYPE0;
        private System.Windows.Forms.RadioEx lblREADTYPE1;
        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.LabelEx btnNext;
        private System.Windows.Forms.LabelEx btnPrevious;
        private System.Windows.Forms.FlowLayoutPanel UI0202;
        private System.Windows.Forms.Panel UI0203;
        private System.Windows.Forms.Panel UI0201;
        private System.Windows.Forms.LabelEx btnSearch;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.LabelEx btnSave;
        private System.Windows.Forms.FlowLayoutPanel UI0301;
        private System.Windows.Forms.LabelEx txtDB1;
        private System.Windows.Forms.Label txtGROUP1;
        private System.Windows.Forms.LabelEx btnRefresh;
        private System.Windows.Forms.Label lblREADTYPE;
        private System.Windows.Forms.RadioBoxEx lblUPDATE_SP_TJ;
        private System.Windows.Forms.RadioBoxEx lblFLAGLS;
        private System.Windows.Forms.FlowLayoutPanel UI0302;
        private System.Windows.Forms.Label lblCOPY_DB;
        private System.Windows.Forms.RadioEx lblCOPY_DB0;
        private System.Windows.Forms.RadioEx lblCOPY_DB1;
        private System.Windows.Forms.TextBoxEx txtKeyword;
        private System.Windows.Forms.TitleEx UI01;
        private System.Windows.Forms.TextBoxEx txtSERVER;
        private System.Windows.Forms.TextBoxEx txtPRODUCT;
        private System.Windows.Forms.TextBoxEx txtGROUP;
        private System.Windows.Forms.TextBoxEx txtSHOP;
        private System.Windows.Forms.TextBoxEx txtPASSWORD;
        private System.Windows.Forms.TextBoxEx txtUSERNAME;
        private System.Windows.Forms.TextBoxEx txtDATABASE;
        private System.Windows.Forms.LabelEx txtPRODUCT1;
        private System.Windows.Forms.LabelEx txtPRODUCT2;
        private System.Windows.Forms.Label txtPRODUCT3;
        private System.Windows.Forms.Label lblFLAGCZFS;
        private System.Windows.Forms.TextBoxEx lblFLAGCZFS1;
        private System.Windows.Forms.TextBoxEx lblFLAGCZFS2;
        private System.Windows.Forms.TextBoxEx lblFLAGCZFS0;
        private System.Windows.Forms.RadioBoxEx lblUPDATE_SP_DJ;
        private System.Windows.Forms.LabelEx btnPrewiev;
        private System.Windows.Forms.RadioBoxEx lblAUTOASYNC;
        private System.Windows.Forms.NumericUpDownEx lblASYNCSLEEP;
    }
}
