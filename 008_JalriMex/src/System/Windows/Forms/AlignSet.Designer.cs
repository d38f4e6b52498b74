using JalriMex.UI.Properties;

namespace System.Windows.Forms
{
    partial class AlignSet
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
            this.btnAlign = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAlign
            // 
            this.btnAlign.BackColor = System.Drawing.Color.FromArgb(99, 99, 100);
            this.btnAlign.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAlign.Image = global::JalriMex.UI.Properties.Resources.alLeft;
            this.btnAlign.Location = new System.Drawing.Point(0, 88);
            this.btnAlign.Margin = new System.Windows.Forms.Padding(4, 10, 0, 0);
            this.btnAlign.Name = "btnCopy";
            this.btnAlign.Size = new System.Drawing.Size(33, 44);
            this.btnAlign.TabIndex = 14;
            this.btnAlign.Click += new System.EventHandler(this.BtnAlign_Click);
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.FromArgb(99, 99, 100);
            this.btnSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSet.Image = global::JalriMex.UI.Properties.Resources.btnSet;
            this.btnSet.Location = new System.Drawing.Point(0, 44);
            this.btnSet.Margin = new System.Windows.Forms.Padding(4, 10, 0, 0);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(33, 44);
            this.btnSet.TabIndex = 11;
            this.btnSet.Click += new System.EventHandler(this.BtnSet_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.FromArgb(99, 99, 100);
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDel.Image = global::JalriMex.UI.Properties.Resources.btnDel;
            this.btnDel.Location = new System.Drawing.Point(0, 0);
            this.btnDel.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(33, 44);
            this.btnDel.TabIndex = 13;
            this.btnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // DelSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 100);
            this.Controls.Add(this.btnAlign);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnDel);
            this.DoubleBuffered = true;
            this.Name = "DelSet";
            this.Size = new System.Drawing.Size(33, 132);
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.Label btnDel;
        private System.Windows.Forms.Label btnSet;
        private System.Windows.Forms.Label btnAlign;
    }
}
