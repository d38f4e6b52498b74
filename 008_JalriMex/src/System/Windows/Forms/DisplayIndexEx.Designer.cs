using JalriMex.UI.Properties;

namespace System.Windows.Forms
{
    partial class DisplayIndexEx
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
            this.btnSetB = new System.Windows.Forms.LabelEx();
            this.btnSetT = new System.Windows.Forms.LabelEx();
            this.btnSetD = new System.Windows.Forms.LabelEx();
            this.btnSetU = new System.Windows.Forms.LabelEx();
            this.SuspendLayout();
            // 
            // btnSetB
            // 
            this.btnSetB._BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnSetB._Border = 0;
            this.btnSetB._BorderColor = System.Drawing.Color.White;
            this.btnSetB._Radius = 10;
            this.btnSetB.BackColor = System.Drawing.Color.Transparent;
            this.btnSetB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetB.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnSetB.Image = global::JalriMex.UI.Properties.Resources.btnSetB;
            this.btnSetB.Location = new System.Drawing.Point(237, 0);
            this.btnSetB.Name = "btnSetB";
            this.btnSetB.Size = new System.Drawing.Size(62, 34);
            this.btnSetB.TabIndex = 0;
            this.btnSetB.Text = "置底";
            this.btnSetB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetB.Click += new System.EventHandler(this.BtnSetB_Click);
            // 
            // btnSetT
            // 
            this.btnSetT._BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnSetT._Border = 0;
            this.btnSetT._BorderColor = System.Drawing.Color.White;
            this.btnSetT._Radius = 10;
            this.btnSetT.BackColor = System.Drawing.Color.Transparent;
            this.btnSetT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetT.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnSetT.Image = global::JalriMex.UI.Properties.Resources.btnSetT;
            this.btnSetT.Location = new System.Drawing.Point(170, 0);
            this.btnSetT.Name = "btnSetT";
            this.btnSetT.Size = new System.Drawing.Size(62, 34);
            this.btnSetT.TabIndex = 0;
            this.btnSetT.Text = "置顶";
            this.btnSetT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetT.Click += new System.EventHandler(this.BtnSetT_Click);
            // 
            // btnSetD
            // 
            this.btnSetD._BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnSetD._Border = 0;
            this.btnSetD._BorderColor = System.Drawing.Color.White;
            this.btnSetD._Radius = 10;
            this.btnSetD.BackColor = System.Drawing.Color.Transparent;
            this.btnSetD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnSetD.Image = global::JalriMex.UI.Properties.Resources.btnSetD;
            this.btnSetD.Location = new System.Drawing.Point(85, 0);
            this.btnSetD.Name = "btnSetD";
            this.btnSetD.Size = new System.Drawing.Size(80, 34);
            this.btnSetD.TabIndex = 0;
            this.btnSetD.Text = "移下一层";
            this.btnSetD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetD.Click += new System.EventHandler(this.BtnSetD_Click);
            // 
            // btnSetU
            // 
            this.btnSetU._BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnSetU._Border = 0;
            this.btnSetU._BorderColor = System.Drawing.Color.White;
            this.btnSetU._Radius = 10;
            this.btnSetU.BackColor = System.Drawing.Color.Transparent;
            this.btnSetU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetU.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetU.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnSetU.Image = global::JalriMex.UI.Properties.Resources.btnSetU;
            this.btnSetU.Location = new System.Drawing.Point(0, 0);
            this.btnSetU.Name = "btnSetU";
            this.btnSetU.Size = new System.Drawing.Size(80, 34);
            this.btnSetU.TabIndex = 0;
            this.btnSetU.Text = "移上一层";
            this.btnSetU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetU.Click += new System.EventHandler(this.BtnSetU_Click);
            // 
            // DisplayIndexEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.Controls.Add(this.btnSetB);
            this.Controls.Add(this.btnSetT);
            this.Controls.Add(this.btnSetD);
            this.Controls.Add(this.btnSetU);
            this.Name = "DisplayIndexEx";
            this.Size = new System.Drawing.Size(300, 34);
            this.ResumeLayout(false);

        }

        #endregion

        public EventHandler Click;
        private System.Windows.Forms.LabelEx btnSetB;
        private System.Windows.Forms.LabelEx btnSetT;
        private System.Windows.Forms.LabelEx btnSetD;
        private System.Windows.Forms.LabelEx btnSetU;
    }
}
