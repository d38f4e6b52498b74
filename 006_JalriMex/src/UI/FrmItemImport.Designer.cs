namespace JalriMex.UI
{
    partial class FrmItemImport
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Panel header;
        private System.Windows.Forms.Panel container;
        private System.Windows.Forms.TabControlEx tab;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TitleEx titleEx1;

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
            this.header = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tab = new System.Windows.Forms.TabControlEx();
            this.container = new System.Windows.Forms.Panel();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.White;
            this.header.Controls.Add(this.label1);
            this.header.Controls.Add(this.tab);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 40);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(900, 46);
            this.header.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(900, 1);
            this.label1.TabIndex = 1;
            // 
            // tab
            // 
            this.tab.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tab.BackColor = System.Drawing.Color.Transparent;
            this.tab.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tab.Location = new System.Drawing.Point(238, 5);
            this.tab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tab.Name = "tab";
            this.tab.Radius = 10;
            this.tab.Size = new System.Drawing.Size(424, 36);
            this.tab.Tab1 = "选择商品";
            this.tab.Tab2 = "引用单据";
            this.tab.Tab3 = "引入商品";
            this.tab.Tab4 = "导入Excel";
            this.tab.TabIndex = 0;
            this.tab.TabStop = false;
            this.tab.Value = 0;
            this.tab.ValueChanged += new System.EventHandler(this.Tab_TabChanged);
            // 
            // container
            // 
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 86);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(900, 504);
            this.container.TabIndex = 0;
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleEx1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.titleEx1.Image = null;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(900, 40);
            this.titleEx1.TabIndex = 2;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmItemImport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 590);
            this.Controls.Add(this.container);
            this.Controls.Add(this.header);
            this.Controls.Add(this.titleEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmItemImport";
            this.Text = "引入商品";
            this.Load += new System.EventHandler(this.FrmItemImport_Load);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
