using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    partial class UCPicture
    {
        public FlowLayoutPanel UI0504;
        public LabelEx UI050401;
        public Label UI050402;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UI0504 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI050401 = new System.Windows.Forms.LabelEx();
            this.UI050402 = new System.Windows.Forms.Label();
            this.UI0504.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI0504
            // 
            this.UI0504.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.UI0504.Controls.Add(this.UI050401);
            this.UI0504.Controls.Add(this.UI050402);
            this.UI0504.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0504.Location = new System.Drawing.Point(0, 0);
            this.UI0504.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.UI0504.Name = "UI0504";
            this.UI0504.Padding = new System.Windows.Forms.Padding(1);
            this.UI0504.Size = new System.Drawing.Size(310, 120);
            this.UI0504.TabIndex = 1;
            // 
            // UI050401
            // 
            this.UI050401._BackColor = Color.FromArgb(101, 133, 243);
            this.UI050401._Border = 0;
            this.UI050401._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI050401._Radius = 10;
            this.UI050401.AccessibleName = "1130, 7";
            this.UI050401.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.UI050401.BackColor = System.Drawing.Color.Transparent;
            this.UI050401.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050401.ForeColor = System.Drawing.Color.White;
            this.UI050401.Location = new System.Drawing.Point(11, 11);
            this.UI050401.Margin = new System.Windows.Forms.Padding(10);
            this.UI050401.Name = "UI050401";
            this.UI050401.Size = new System.Drawing.Size(80, 32);
            this.UI050401.TabIndex = 0;
            this.UI050401.Text = "选择图片";
            this.UI050401.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI050402
            // 
            this.UI050402.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050402.ForeColor = Color.FromArgb(81, 81, 81);
            this.UI050402.Location = new System.Drawing.Point(11, 53);
            this.UI050402.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UI050402.Name = "UI050402";
            this.UI050402.Size = new System.Drawing.Size(290, 21);
            this.UI050402.TabIndex = 0;
            this.UI050402.Text = "(支持jpg、png格式，图片仅支持保存本地)";
            // 
            // UCPicture
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.UI0504);
            this.Name = "UCPicture";
            this.Size = new System.Drawing.Size(310, 120);
            this.Margin = new Padding(0, 0, 0, 0);
            this.UI0504.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
