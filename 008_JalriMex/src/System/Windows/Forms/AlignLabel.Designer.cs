namespace System.Windows.Forms
{
    partial class AlignLabel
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
            this.alBottom = new System.Windows.Forms.Label();
            this.alTBMiddle = new System.Windows.Forms.Label();
            this.alTop = new System.Windows.Forms.Label();
            this.alRight = new System.Windows.Forms.Label();
            this.alLRMiddle = new System.Windows.Forms.Label();
            this.alLeft = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // alBottom
            // 
            this.alBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.alBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.alBottom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.alBottom.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.alBottom.Image = global::JalriMex.UI.Properties.Resources.alBottom;
            this.alBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alBottom.Location = new System.Drawing.Point(0, 160);
            this.alBottom.Name = "alBottom";
            this.alBottom.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.alBottom.Size = new System.Drawing.Size(145, 32);
            this.alBottom.TabIndex = 0;
            this.alBottom.Text = "        底部对齐";
            this.alBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alBottom.Click += new System.EventHandler(this.Label_Click);
            this.alBottom.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            this.alBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // alTBMiddle
            // 
            this.alTBMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.alTBMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.alTBMiddle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.alTBMiddle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.alTBMiddle.Image = global::JalriMex.UI.Properties.Resources.alTBMiddle;
            this.alTBMiddle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alTBMiddle.Location = new System.Drawing.Point(0, 128);
            this.alTBMiddle.Name = "alTBMiddle";
            this.alTBMiddle.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.alTBMiddle.Size = new System.Drawing.Size(145, 32);
            this.alTBMiddle.TabIndex = 0;
            this.alTBMiddle.Text = "        上下居中";
            this.alTBMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alTBMiddle.Click += new System.EventHandler(this.Label_Click);
            this.alTBMiddle.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            this.alTBMiddle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // alTop
            // 
            this.alTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.alTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.alTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.alTop.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.alTop.Image = global::JalriMex.UI.Properties.Resources.alTop;
            this.alTop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alTop.Location = new System.Drawing.Point(0, 96);
            this.alTop.Name = "alTop";
            this.alTop.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.alTop.Size = new System.Drawing.Size(145, 32);
            this.alTop.TabIndex = 0;
            this.alTop.Text = "        顶部对齐";
            this.alTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alTop.Click += new System.EventHandler(this.Label_Click);
            this.alTop.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            this.alTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // alRight
            // 
            this.alRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.alRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.alRight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.alRight.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.alRight.Image = global::JalriMex.UI.Properties.Resources.alRight;
            this.alRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alRight.Location = new System.Drawing.Point(0, 64);
            this.alRight.Name = "alRight";
            this.alRight.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.alRight.Size = new System.Drawing.Size(145, 32);
            this.alRight.TabIndex = 0;
            this.alRight.Text = "        右对齐";
            this.alRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alRight.Click += new System.EventHandler(this.Label_Click);
            this.alRight.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            this.alRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // alLRMiddle
            // 
            this.alLRMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.alLRMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.alLRMiddle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.alLRMiddle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.alLRMiddle.Image = global::JalriMex.UI.Properties.Resources.alLRMiddle;
            this.alLRMiddle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alLRMiddle.Location = new System.Drawing.Point(0, 32);
            this.alLRMiddle.Name = "alLRMiddle";
            this.alLRMiddle.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.alLRMiddle.Size = new System.Drawing.Size(145, 32);
            this.alLRMiddle.TabIndex = 0;
            this.alLRMiddle.Text = "        左右对齐";
            this.alLRMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alLRMiddle.Click += new System.EventHandler(this.Label_Click);
            this.alLRMiddle.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            this.alLRMiddle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // alLeft
            // 
            this.alLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.alLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.alLeft.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.alLeft.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.alLeft.Image = global::JalriMex.UI.Properties.Resources.alLeft;
            this.alLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alLeft.Location = new System.Drawing.Point(0, 0);
            this.alLeft.Name = "alLeft";
            this.alLeft.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.alLeft.Size = new System.Drawing.Size(145, 32);
            this.alLeft.TabIndex = 0;
            this.alLeft.Text = "        左对齐";
            this.alLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alLeft.Click += new System.EventHandler(this.Label_Click);
            this.alLeft.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            this.alLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // AlignLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.alBottom);
            this.Controls.Add(this.alTBMiddle);
            this.Controls.Add(this.alTop);
            this.Controls.Add(this.alRight);
            this.Controls.Add(this.alLRMiddle);
            this.Controls.Add(this.alLeft);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "AlignLabel";
            this.Size = new System.Drawing.Size(145, 192);
            this.ResumeLayout(false);

        }

        #endregion

        public EventHandler EventHandler;
        private System.Windows.Forms.Label alLeft;
        private System.Windows.Forms.Label alLRMiddle;
        private System.Windows.Forms.Label alRight;
        private System.Windows.Forms.Label alTop;
        private System.Windows.Forms.Label alTBMiddle;
        private System.Windows.Forms.Label alBottom;
    }
}
