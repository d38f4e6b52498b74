using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    partial class UCSize
    {
        public FlowLayoutPanel UI0503;
        public RadioGroup UI050301;
        public TextBoxEx UI050302;
        public DecimalBoxEx UI050303;
        public Label UI050304;
        public DecimalBoxEx UI050305;
        public ColorPanel UI050306;
        public NumericUpDownEx UI050307;
        public NumericUpDownEx UI050308;
        public NumericBoxEx UI050309;
        public NumericBoxEx UI050310;
        public NumericBoxEx UI050311;
        public NumericBoxEx UI050312;
        public NumericBoxEx UI050313;
        public NumericBoxEx UI050314;
        public RadioBoxEx UI050315;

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
            this.UI0503 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI050302 = new System.Windows.Forms.TextBoxEx();
            this.UI050304 = new System.Windows.Forms.Label();
            this.UI050307 = new System.Windows.Forms.NumericUpDownEx();
            this.UI050308 = new System.Windows.Forms.NumericUpDownEx();
            this.UI050315 = new System.Windows.Forms.RadioBoxEx();
            this.UI050301 = new System.Windows.Forms.RadioGroup();
            this.UI050303 = new System.Windows.Forms.DecimalBoxEx();
            this.UI050305 = new System.Windows.Forms.DecimalBoxEx();
            this.UI050306 = new System.Windows.Forms.ColorPanel();
            this.UI050309 = new System.Windows.Forms.NumericBoxEx();
            this.UI050310 = new System.Windows.Forms.NumericBoxEx();
            this.UI050311 = new System.Windows.Forms.NumericBoxEx();
            this.UI050312 = new System.Windows.Forms.NumericBoxEx();
            this.UI050313 = new System.Windows.Forms.NumericBoxEx();
            this.UI050314 = new System.Windows.Forms.NumericBoxEx();
            this.UI0503.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI0503
            // 
            this.UI0503.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.UI0503.Controls.Add(this.UI050301);
            this.UI0503.Controls.Add(this.UI050302);
            this.UI0503.Controls.Add(this.UI050303);
            this.UI0503.Controls.Add(this.UI050304);
            this.UI0503.Controls.Add(this.UI050305);
            this.UI0503.Controls.Add(this.UI050306);
            this.UI0503.Controls.Add(this.UI050307);
            this.UI0503.Controls.Add(this.UI050308);
            this.UI0503.Controls.Add(this.UI050309);
            this.UI0503.Controls.Add(this.UI050310);
            this.UI0503.Controls.Add(this.UI050311);
            this.UI0503.Controls.Add(this.UI050312);
            this.UI0503.Controls.Add(this.UI050313);
            this.UI0503.Controls.Add(this.UI050314);
            this.UI0503.Controls.Add(this.UI050315);
            this.UI0503.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0503.Location = new System.Drawing.Point(0, 0);
            this.UI0503.Margin = new System.Windows.Forms.Padding(0);
            this.UI0503.Name = "UI0503";
            this.UI0503.Padding = new System.Windows.Forms.Padding(1);
            this.UI0503.Size = new System.Drawing.Size(310, 0);
            this.UI0503.TabIndex = 1;
            // 
            // UI050302
            // 
            this.UI050302.BackColor = System.Drawing.Color.Transparent;
            this.UI050302.Empty = false;
            this.UI050302.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050302.Keyboard = false;
            this.UI050302.Location = new System.Drawing.Point(1, 45);
            this.UI050302.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.UI050302.Name = "UI050302";
            this.UI050302.PasswordChar = '\0';
            this.UI050302.Prompt = "请输入";
            this.UI050302.ReadOnly = false;
            this.UI050302.Size = new System.Drawing.Size(300, 34);
            this.UI050302.TabIndex = 0;
            this.UI050302.Title = "模板名称";
            this.UI050302.TitleWidth = 80;
            this.UI050302.Value = "";
            // 
            // UI050304
            // 
            this.UI050304.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050304.ForeColor = System.Drawing.Color.DarkGray;
            this.UI050304.Location = new System.Drawing.Point(1, 123);
            this.UI050304.Margin = new System.Windows.Forms.Padding(0);
            this.UI050304.Name = "UI050304";
            this.UI050304.Size = new System.Drawing.Size(239, 20);
            this.UI050304.TabIndex = 0;
            this.UI050304.Text = "小数位只能是0.25/0.50/0.75";
            this.UI050304.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI050307
            // 
            this.UI050307.BackColor = System.Drawing.Color.Transparent;
            this.UI050307.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UI050307.Increment = 1;
            this.UI050307.Location = new System.Drawing.Point(1, 231);
            this.UI050307.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050307.Maximum = 1000;
            this.UI050307.Minimum = -1000;
            this.UI050307.Name = "UI050307";
            this.UI050307.Size = new System.Drawing.Size(220, 34);
            this.UI050307.TabIndex = 0;
            this.UI050307.Title = "每行数量";
            this.UI050307.TitleWidth = 80;
            this.UI050307.Value = 1;
            // 
            // UI050308
            // 
            this.UI050308.BackColor = System.Drawing.Color.Transparent;
            this.UI050308.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UI050308.Increment = 1;
            this.UI050308.Location = new System.Drawing.Point(1, 275);
            this.UI050308.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050308.Maximum = 1000;
            this.UI050308.Minimum = -1000;
            this.UI050308.Name = "UI050308";
            this.UI050308.Size = new System.Drawing.Size(220, 34);
            this.UI050308.TabIndex = 0;
            this.UI050308.Title = "每列数量";
            this.UI050308.TitleWidth = 80;
            this.UI050308.Value = 1;
            // 
            // UI050315
            // 
            this.UI050315.Checked = false;
            this.UI050315.Code = null;
            this.UI050315.Location = new System.Drawing.Point(1, 583);
            this.UI050315.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050315.Name = "UI050315";
            this.UI050315.Size = new System.Drawing.Size(140, 34);
            this.UI050315.TabIndex = 0;
            this.UI050315.Title = "公斤转斤";
            this.UI050315.TitleWidth = 80;
            // 
            // UI050301
            // 
            this.UI050301.Checked1 = false;
            this.UI050301.Checked2 = false;
            this.UI050301.Location = new System.Drawing.Point(1, 1);
            this.UI050301.Margin = new System.Windows.Forms.Padding(0);
            this.UI050301.Name = "UI050301";
            this.UI050301.Prompt = "标签类型";
            this.UI050301.Size = new System.Drawing.Size(300, 34);
            this.UI050301.TabIndex = 0;
            this.UI050301.Value1 = "标价签";
            this.UI050301.Value2 = "条码签";
            this.UI050301.Visible = false;
            // 
            // UI050303
            // 
            this.UI050303.BackColor = System.Drawing.Color.Transparent;
            this.UI050303.DecimalPlaces = 2;
            this.UI050303.Location = new System.Drawing.Point(1, 89);
            this.UI050303.Margin = new System.Windows.Forms.Padding(0);
            this.UI050303.Name = "UI050303";
            this.UI050303.Size = new System.Drawing.Size(220, 34);
            this.UI050303.TabIndex = 0;
            this.UI050303.Title = "宽度";
            this.UI050303.TitleWidth = 80;
            this.UI050303.Unit = "px";
            this.UI050303.Value = 0M;
            // 
            // UI050305
            // 
            this.UI050305.BackColor = System.Drawing.Color.Transparent;
            this.UI050305.DecimalPlaces = 2;
            this.UI050305.Location = new System.Drawing.Point(1, 143);
            this.UI050305.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050305.Name = "UI050305";
            this.UI050305.Size = new System.Drawing.Size(220, 34);
            this.UI050305.TabIndex = 0;
            this.UI050305.Title = "高度";
            this.UI050305.TitleWidth = 80;
            this.UI050305.Unit = "px";
            this.UI050305.Value = 0M;
            // 
            // UI050306
            // 
            this.UI050306.Back = System.Drawing.Color.White;
            this.UI050306.BackColor = System.Drawing.Color.Transparent;
            this.UI050306.Location = new System.Drawing.Point(1, 187);
            this.UI050306.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050306.Name = "UI050306";
            this.UI050306.Size = new System.Drawing.Size(160, 34);
            this.UI050306.TabIndex = 0;
            this.UI050306.Title = "背景色";
            this.UI050306.TitleWidth = 80;
            this.UI050306.Value = System.Drawing.Color.Transparent;
            // 
            // UI050309
            // 
            this.UI050309.BackColor = System.Drawing.Color.Transparent;
            this.UI050309.Location = new System.Drawing.Point(1, 319);
            this.UI050309.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050309.Name = "UI050309";
            this.UI050309.Size = new System.Drawing.Size(220, 34);
            this.UI050309.TabIndex = 0;
            this.UI050309.Title = "行间距离";
            this.UI050309.TitleWidth = 80;
            this.UI050309.Unit = "px";
            this.UI050309.Value = 0M;
            // 
            // UI050310
            // 
            this.UI050310.BackColor = System.Drawing.Color.Transparent;
            this.UI050310.Location = new System.Drawing.Point(1, 363);
            this.UI050310.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050310.Name = "UI050310";
            this.UI050310.Size = new System.Drawing.Size(220, 34);
            this.UI050310.TabIndex = 0;
            this.UI050310.Title = "列间距离";
            this.UI050310.TitleWidth = 80;
            this.UI050310.Unit = "px";
            this.UI050310.Value = 0M;
            // 
            // UI050311
            // 
            this.UI050311.BackColor = System.Drawing.Color.Transparent;
            this.UI050311.Location = new System.Drawing.Point(1, 407);
            this.UI050311.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050311.Name = "UI050311";
            this.UI050311.Size = new System.Drawing.Size(220, 34);
            this.UI050311.TabIndex = 0;
            this.UI050311.Title = "上边距";
            this.UI050311.TitleWidth = 80;
            this.UI050311.Unit = "px";
            this.UI050311.Value = 0M;
            // 
            // UI050312
            // 
            this.UI050312.BackColor = System.Drawing.Color.Transparent;
            this.UI050312.Location = new System.Drawing.Point(1, 451);
            this.UI050312.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050312.Name = "UI050312";
            this.UI050312.Size = new System.Drawing.Size(220, 34);
            this.UI050312.TabIndex = 0;
            this.UI050312.Title = "下边距";
            this.UI050312.TitleWidth = 80;
            this.UI050312.Unit = "px";
            this.UI050312.Value = 0M;
            // 
            // UI050313
            // 
            this.UI050313.BackColor = System.Drawing.Color.Transparent;
            this.UI050313.Location = new System.Drawing.Point(1, 495);
            this.UI050313.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050313.Name = "UI050313";
            this.UI050313.Size = new System.Drawing.Size(220, 34);
            this.UI050313.TabIndex = 0;
            this.UI050313.Title = "左边距";
            this.UI050313.TitleWidth = 80;
            this.UI050313.Unit = "px";
            this.UI050313.Value = 0M;
            // 
            // UI050314
            // 
            this.UI050314.BackColor = System.Drawing.Color.Transparent;
            this.UI050314.Location = new System.Drawing.Point(1, 539);
            this.UI050314.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.UI050314.Name = "UI050314";
            this.UI050314.Size = new System.Drawing.Size(220, 34);
            this.UI050314.TabIndex = 0;
            this.UI050314.Title = "右边距";
            this.UI050314.TitleWidth = 80;
            this.UI050314.Unit = "px";
            this.UI050314.Value = 0M;
            // 
            // UCSize
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.Controls.Add(this.UI0503);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCSize";
            this.Size = new System.Drawing.Size(310, 0);
            this.UI0503.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
