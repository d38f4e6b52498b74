using System.Windows.Forms;

namespace JalriMex.UI
{
    partial class FrmPopItemManager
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 組件設計器產生的程式碼

        /// <summary> 
        /// 此為設計工具所需之方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI0305 = new System.Windows.Forms.LabelEx();
            this.UI0303 = new System.Windows.Forms.TextBoxEx();
            this.UI0304 = new System.Windows.Forms.LabelEx();
            this.UI0306 = new System.Windows.Forms.LabelEx();
            this.UI0307 = new System.Windows.Forms.LabelEx();
            this.UI0308 = new System.Windows.Forms.LabelEx();
            this.UI0309 = new System.Windows.Forms.LabelEx();
            this.UI0310 = new System.Windows.Forms.LabelEx();
            this.UI0311 = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0201 = new DataGridViewEx();
            this.UI04 = new System.Windows.Forms.Panel();
            this.UI03.SuspendLayout();
            this.UI02.SuspendLayout();
            this.UI04.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.UI03.Controls.Add(this.UI0305);
            this.UI03.Controls.Add(this.UI0303);
            this.UI03.Controls.Add(this.UI0304);
            this.UI03.Controls.Add(this.UI0306);
            this.UI03.Controls.Add(this.UI0307);
            this.UI03.Controls.Add(this.UI0308);
            this.UI03.Controls.Add(this.UI0309);
            this.UI03.Controls.Add(this.UI0310);
            this.UI03.Controls.Add(this.UI0311);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI03.Location = new System.Drawing.Point(0, 0);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(1240, 46);
            this.UI03.TabIndex = 1;
            // 
            // UI0305
            // 
            this.UI0305._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0305._Border = 0;
            this.UI0305._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0305._Radius = 10;
            this.UI0305.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.UI0305.BackColor = System.Drawing.Color.Transparent;
            this.UI0305.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0305.ForeColor = System.Drawing.Color.White;
            this.UI0305.Location = new System.Drawing.Point(540, 6);
            this.UI0305.Name = "UI0305";
            this.UI0305.Size = new System.Drawing.Size(90, 34);
            this.UI0305.TabIndex = 1;
            this.UI0305.Text = "选择商品(C)";
            this.UI0305.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0305.Click += new System.EventHandler(this.UI0305_Click);
            // 
            // UI0303
            // 
            this.UI0303.BackColor = System.Drawing.Color.White;
            this.UI0303.Button = false;
            this.UI0303.Empty = false;
            this.UI0303.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0303.Keyboard = true;
            this.UI0303.Location = new System.Drawing.Point(10, 6);
            this.UI0303.Name = "UI0303";
            this.UI0303.PasswordChar = '\0';
            this.UI0303.Prompt = "编码/条码/PLU码/助记码";
            this.UI0303.ReadOnly = false;
            this.UI0303.Required = false;
            this.UI0303.Size = new System.Drawing.Size(210, 34);
            this.UI0303.TabIndex = 0;
            this.UI0303.Title = "";
            this.UI0303.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0303.TitleWidth = 0;
            this.UI0303.Value = "";
            // 
            // UI0304
            // 
            this.UI0304._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0304._Border = 0;
            this.UI0304._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0304._Radius = 10;
            this.UI0304.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.UI0304.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0304.ForeColor = System.Drawing.Color.White;
            this.UI0304.Location = new System.Drawing.Point(640, 6);
            this.UI0304.Name = "UI0304";
            this.UI0304.Size = new System.Drawing.Size(90, 34);
            this.UI0304.TabIndex = 1;
            this.UI0304.Tag = "1";
            this.UI0304.Text = "引入商品(G)";
            this.UI0304.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0304.Click += new System.EventHandler(this.UI0304_Click);
            // 
            // UI0306
            // 
            this.UI0306._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0306._Border = 0;
            this.UI0306._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0306._Radius = 10;
            this.UI0306.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.UI0306.BackColor = System.Drawing.Color.Transparent;
            this.UI0306.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0306.ForeColor = System.Drawing.Color.White;
            this.UI0306.Location = new System.Drawing.Point(740, 6);
            this.UI0306.Name = "UI0306";
            this.UI0306.Size = new System.Drawing.Size(90, 34);
            this.UI0306.TabIndex = 1;
            this.UI0306.Text = "引单(Q)";
            this.UI0306.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0306.Click += new System.EventHandler(this.UI0306_Click);
            // 
            // UI0307
            // 
            this.UI0307._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0307._Border = 0;
            this.UI0307._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0307._Radius = 10;
            this.UI0307.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.UI0307.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0307.ForeColor = System.Drawing.Color.White;
            this.UI0307.Location = new System.Drawing.Point(840, 6);
            this.UI0307.Name = "UI0307";
            this.UI0307.Size = new System.Drawing.Size(90, 34);
            this.UI0307.TabIndex = 1;
            this.UI0307.Tag = "1";
            this.UI0307.Text = "导入(I)";
            this.UI0307.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0307.Click += new System.EventHandler(this.UI0307_Click);
            // 
            // UI0308
            // 
            this.UI0308._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0308._Border = 0;
            this.UI0308._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0308._Radius = 10;
            this.UI0308.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.UI0308.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0308.ForeColor = System.Drawing.Color.White;
            this.UI0308.Location = new System.Drawing.Point(940, 6);
            this.UI0308.Name = "UI0308";
            this.UI0308.Size = new System.Drawing.Size(90, 34);
            this.UI0308.TabIndex = 1;
            this.UI0308.Tag = "1";
            this.UI0308.Text = "导出(E)";
            this.UI0308.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0308.Click += new System.EventHandler(this.UI0308_Click);
            // 
            // UI0309
            // 
            this.UI0309._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0309._Border = 0;
            this.UI0309._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0309._Radius = 10;
            this.UI0309.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.UI0309.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0309.ForeColor = System.Drawing.Color.White;
            this.UI0309.Location = new System.Drawing.Point(1040, 6);
            this.UI0309.Name = "UI0309";
            this.UI0309.Size = new System.Drawing.Size(90, 34);
            this.UI0309.TabIndex = 1;
            this.UI0309.Tag = "1";
            this.UI0309.Text = "刷新数据(R)";
            this.UI0309.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0309.Click += new System.EventHandler(this.UI0309_Click);
            // 
            // UI0310
            // 
            this.UI0310._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0310._Border = 0;
            this.UI0310._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0310._Radius = 10;
            this.UI0310.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.UI0310.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0310.ForeColor = System.Drawing.Color.White;
            this.UI0310.Location = new System.Drawing.Point(1140, 6);
            this.UI0310.Name = "UI0310";
            this.UI0310.Size = new System.Drawing.Size(90, 34);
            this.UI0310.TabIndex = 1;
            this.UI0310.Text = "移除选中(D)";
            this.UI0310.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0310.Click += new System.EventHandler(this.UI0310_Click);
            // 
            // UI0311
            // 
            this.UI0311._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0311._Border = 0;
            this.UI0311._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0311._Radius = 10;
            this.UI0311.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.UI0311.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0311.ForeColor = System.Drawing.Color.White;
            this.UI0311.Location = new System.Drawing.Point(640, 6);
            this.UI0311.Name = "UI0311";
            this.UI0311.Size = new System.Drawing.Size(90, 34);
            this.UI0311.TabIndex = 1;
            this.UI0311.Tag = "1";
            this.UI0311.Text = "软件对接(S)";
            this.UI0311.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0311.Click += new System.EventHandler(this.UI0311_Click);
            // 
            // UI02
            // 
            this.UI02.AutoScroll = true;
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 46);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1240, 654);
            this.UI02.TabIndex = 1;
            // 
            // UI0201
            // 
            this.UI0201.BackColor = System.Drawing.Color.Transparent;
            this.UI0201.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.Location = new System.Drawing.Point(0, 0);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(1240, 654);
            this.UI0201.TabIndex = 1;
            this.UI0201.Title = "暂无商品数据~";
            // 
            // UI04
            // 
            this.UI04.Controls.Add(this.UI02);
            this.UI04.Controls.Add(this.UI03);
            this.UI04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI04.Location = new System.Drawing.Point(0, 0);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(1240, 700);
            this.UI04.TabIndex = 1;
            // 
            // FrmPopItemManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1240, 700);
            this.Controls.Add(this.UI04);
            this.Name = "FrmPopItemManager";
            this.Text = "商品管理";
            this.Load += new System.EventHandler(this.FrmPopItemManager_Load);
            this.UI03.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.UI04.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel UI02;
        private DataGridViewEx UI0201;
        private System.Windows.Forms.Panel UI03;
        private System.Windows.Forms.LabelEx UI0306;
        private System.Windows.Forms.LabelEx UI0305;
        private System.Windows.Forms.LabelEx UI0310;
        private System.Windows.Forms.LabelEx UI0309;
        private System.Windows.Forms.LabelEx UI0308;
        public System.Windows.Forms.TextBoxEx UI0303;
        private System.Windows.Forms.LabelEx UI0307;
        private System.Windows.Forms.LabelEx UI0304;
        private System.Windows.Forms.Panel UI04;
        private System.Windows.Forms.LabelEx UI0311;
    }
}
