/*
 * Builds a style panel of labelled inputs for format, font sizes, decimals, font, colours, date,
 * background image, options, line width, barcode and rotation. It has no logic of its own; the
 * owning code reads and sets the public fields.
 */
using JalriMex.LabelBuild.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class UCStyle : UserControl
    {
        public FlowLayoutPanel UI0502;
        public Label UI050201;
        public ComboBoxEx UI050202;
        public NumericBoxEx UI050203;
        public NumericBoxEx UI050204;
        public ComboBoxEx UI050205;
        public ComboBoxEx UI050206;
        public DropDownEx UI050207;
        /// <summary>
        /// This control flows beside the next one. A 15 px margin, 98 px width and 10 px margin
        /// after x 1 put the alignment picker at x 124.
        /// </summary>
        public FontStyleEx UI050208;
        public TextAlignEx UI050209;
        /// <summary>
        /// The two 140 px colour panels share a row: the second starts at 1 + 140 + 10 = 151 and
        /// ends at 291, inside the 310 px panel. The 220 px rows leave too little room and wrap.
        /// </summary>
        public ColorPanel UI050210;
        public ColorPanel UI050211;
        public ComboBoxEx UI050212;
        public ComboBoxEx UI050213;
        public ComboBoxEx UI050214;
        public ResourceEx UI050215;
        public RadioBoxEx UI050216;
        public ComboBoxEx UI050217;
        public RadioBoxEx UI050218;
        public ComboBoxEx UI050219;
        public ComboBoxEx UI050220;

        private System.ComponentModel.IContainer components = null;

        public UCStyle()
        {
            this.InitializeComponent();
        }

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
            UI0502 = new FlowLayoutPanel();
            UI050201 = new System.Windows.Forms.Label();
            UI050202 = new System.Windows.Forms.ComboBoxEx();
            UI050203 = new System.Windows.Forms.NumericBoxEx();
            UI050204 = new System.Windows.Forms.NumericBoxEx();
            UI050205 = new System.Windows.Forms.ComboBoxEx();
            UI050206 = new System.Windows.Forms.ComboBoxEx();
            UI050207 = new System.Windows.Forms.DropDownEx();
            UI050208 = new System.Windows.Forms.FontStyleEx();
            UI050209 = new System.Windows.Forms.TextAlignEx();
            UI050210 = new System.Windows.Forms.ColorPanel();
            UI050211 = new System.Windows.Forms.ColorPanel();
            UI050212 = new System.Windows.Forms.ComboBoxEx();
            UI050213 = new System.Windows.Forms.ComboBoxEx();
            UI050214 = new System.Windows.Forms.ComboBoxEx();
            UI050215 = new System.Windows.Forms.ResourceEx();
            UI050216 = new System.Windows.Forms.RadioBoxEx();
            UI050217 = new System.Windows.Forms.ComboBoxEx();
            UI050218 = new System.Windows.Forms.RadioBoxEx();
            UI050219 = new System.Windows.Forms.ComboBoxEx();
            UI050220 = new System.Windows.Forms.ComboBoxEx();

            UI0502.SuspendLayout();
            this.SuspendLayout();

            UI0502.BackColor = Color.FromArgb(240, 242, 245);
            UI0502.Controls.Add(UI050201);
            UI0502.Controls.Add(UI050202);
            UI0502.Controls.Add(UI050203);
            UI0502.Controls.Add(UI050204);
            UI0502.Controls.Add(UI050205);
            UI0502.Controls.Add(UI050206);
            UI0502.Controls.Add(UI050207);
            UI0502.Controls.Add(UI050208);
            UI0502.Controls.Add(UI050209);
            UI0502.Controls.Add(UI050210);
            UI0502.Controls.Add(UI050211);
            UI0502.Controls.Add(UI050212);
            UI0502.Controls.Add(UI050213);
            UI0502.Controls.Add(UI050214);
            UI0502.Controls.Add(UI050215);
            UI0502.Controls.Add(UI050216);
            UI0502.Controls.Add(UI050217);
            UI0502.Controls.Add(UI050218);
            UI0502.Controls.Add(UI050219);
            UI0502.Controls.Add(UI050220);
            UI0502.Dock = System.Windows.Forms.DockStyle.Fill;
            UI0502.Location = new System.Drawing.Point(0,0);
            UI0502.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            UI0502.Name = "UI0502";
            UI0502.Padding = new System.Windows.Forms.Padding(1);
            UI0502.Size = new System.Drawing.Size(310, 788);
            UI0502.TabIndex = 2;

            UI050201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            UI050201.Location = new System.Drawing.Point(1, 1);
            UI050201.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050201.Name = "UI050201";
            UI050201.Size = new System.Drawing.Size(220, 34);
            UI050201.TabIndex = 0;
            UI050201.Text = "样式设置";
            UI050201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            UI050202.BackColor = System.Drawing.Color.Transparent;
            UI050202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050202.Items = null;
            UI050202.Line = false;
            UI050202.Location = new System.Drawing.Point(1, 45);
            UI050202.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050202.Name = "UI050202";
            UI050202.Size = new System.Drawing.Size(220, 34);
            UI050202.TabIndex = 0;
            UI050202.Title = "格式";
            UI050202.TitleWidth = 80;
            UI050202.Value = null;

            UI050203.BackColor = System.Drawing.Color.Transparent;
            UI050203.Location = new System.Drawing.Point(1, 89);
            UI050203.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050203.Name = "UI050203";
            UI050203.Size = new System.Drawing.Size(220, 34);
            UI050203.TabIndex = 0;
            UI050203.Title = "整数字号";
            UI050203.TitleWidth = 80;
            UI050203.Unit = "px";
            UI050203.Value = new decimal(new int[] {0, 0, 0, 0});

            UI050204.BackColor = System.Drawing.Color.Transparent;
            UI050204.Location = new System.Drawing.Point(1, 133);
            UI050204.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050204.Name = "UI050204";
            UI050204.Size = new System.Drawing.Size(220, 34);
            UI050204.TabIndex = 0;
            UI050204.Title = "小数字号";
            UI050204.TitleWidth = 80;
            UI050204.Unit = "px";
            UI050204.Value = new decimal(new int[] {0, 0, 0, 0});

            UI050205.BackColor = System.Drawing.Color.Transparent;
            UI050205.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050205.Items = null;
            UI050205.Line = false;
            UI050205.Location = new System.Drawing.Point(1, 177);
            UI050205.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050205.Name = "UI050205";
            UI050205.Size = new System.Drawing.Size(220, 34);
            UI050205.TabIndex = 0;
            UI050205.Title = "小数位置";
            UI050205.TitleWidth = 80;
            UI050205.Value = null;

            UI050206.BackColor = System.Drawing.Color.Transparent;
            UI050206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050206.Items = null;
            UI050206.Line = false;
            UI050206.Location = new System.Drawing.Point(1, 221);
            UI050206.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050206.Name = "UI050206";
            UI050206.Size = new System.Drawing.Size(220, 34);
            UI050206.TabIndex = 0;
            UI050206.Title = "小数点位置";
            UI050206.TitleWidth = 80;
            UI050206.Value = null;

            UI050207.BackColor = System.Drawing.Color.Transparent;
            UI050207.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            UI050207.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050207.Location = new System.Drawing.Point(1, 265);
            UI050207.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050207.Name = "UI050207";
            UI050207.Size = new System.Drawing.Size(220, 34);
            UI050207.TabIndex = 0;
            UI050207.Title = "字体";
            UI050207.TitleWidth = 80;
            UI050207.Value = null;

            UI050208.BackColor = System.Drawing.Color.Gainsboro;
            UI050208.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050208.Location = new System.Drawing.Point(16, 309);
            UI050208.Margin = new System.Windows.Forms.Padding(15, 0, 10, 10);
            UI050208.Name = "UI050208";
            UI050208.Size = new System.Drawing.Size(98, 32);
            UI050208.TabIndex = 0;
            UI050208.Value = System.Drawing.FontStyle.Bold;

            UI050209.BackColor = System.Drawing.Color.Transparent;
            UI050209.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050209.Location = new System.Drawing.Point(124, 309);
            UI050209.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050209.Name = "UI050209";
            UI050209.Size = new System.Drawing.Size(97, 32);
            UI050209.TabIndex = 0;
            UI050209.Value = System.Drawing.ContentAlignment.MiddleLeft;

            UI050210.Back = System.Drawing.Color.FromArgb(78, 79, 80);
            UI050210.BackColor = System.Drawing.Color.Transparent;
            UI050210.Location = new System.Drawing.Point(1, 351);
            UI050210.Margin = new System.Windows.Forms.Padding(0, 0, 10, 10);
            UI050210.Name = "UI050210";
            UI050210.Size = new System.Drawing.Size(140, 34);
            UI050210.TabIndex = 0;
            UI050210.Title = "前景色";
            UI050210.TitleWidth = 60;
            UI050210.Value = System.Drawing.Color.Transparent;

            UI050211.Back = System.Drawing.Color.White;
            UI050211.BackColor = System.Drawing.Color.Transparent;
            UI050211.Location = new System.Drawing.Point(151, 351);
            UI050211.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050211.Name = "UI050211";
            UI050211.Size = new System.Drawing.Size(140, 34);
            UI050211.TabIndex = 0;
            UI050211.Title = "背景色";
            UI050211.TitleWidth = 60;
            UI050211.Value = System.Drawing.Color.Transparent;

            UI050212.BackColor = System.Drawing.Color.Transparent;
            UI050212.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050212.Items = null;
            UI050212.Line = false;
            UI050212.Location = new System.Drawing.Point(1, 395);
            UI050212.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050212.Name = "UI050212";
            UI050212.Size = new System.Drawing.Size(220, 34);
            UI050212.TabIndex = 0;
            UI050212.Title = "日期格式";
            UI050212.TitleWidth = 80;
            UI050212.Value = null;

            UI050213.BackColor = System.Drawing.Color.Transparent;
            UI050213.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050213.Items = null;
            UI050213.Line = false;
            UI050213.Location = new System.Drawing.Point(1, 439);
            UI050213.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050213.Name = "UI050213";
            UI050213.Size = new System.Drawing.Size(220, 34);
            UI050213.TabIndex = 0;
            UI050213.Title = "样式";
            UI050213.TitleWidth = 80;
            UI050213.Value = null;

            UI050214.BackColor = System.Drawing.Color.Transparent;
            UI050214.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050214.Items = null;
            UI050214.Line = false;
            UI050214.Location = new System.Drawing.Point(1, 483);
            UI050214.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050214.Name = "UI050214";
            UI050214.Size = new System.Drawing.Size(220, 34);
            UI050214.TabIndex = 0;
            UI050214.Title = "格式";
            UI050214.TitleWidth = 80;
            UI050214.Value = null;

            UI050215.BackColor = System.Drawing.Color.Transparent;
            UI050215.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050215.Items = null;
            UI050215.Location = new System.Drawing.Point(1, 527);
            UI050215.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050215.Name = "UI050215";
            UI050215.Size = new System.Drawing.Size(220, 34);
            UI050215.TabIndex = 0;
            UI050215.Title = "背景图";
            UI050215.TitleWidth = 80;
            UI050215.Value = "";

            UI050216.Checked = false;
            UI050216.Code = null;
            UI050216.Location = new System.Drawing.Point(1, 571);
            UI050216.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050216.Name = "UI050216";
            UI050216.Size = new System.Drawing.Size(220, 34);
            UI050216.TabIndex = 0;
            UI050216.Tag = "0";
            UI050216.Title = "无促销价格时不显示";
            UI050216.TitleWidth = 140;

            UI050217.BackColor = System.Drawing.Color.Transparent;
            UI050217.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050217.Items = null;
            UI050217.Line = false;
            UI050217.Location = new System.Drawing.Point(1, 615);
            UI050217.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050217.Name = "UI050217";
            UI050217.Size = new System.Drawing.Size(220, 34);
            UI050217.TabIndex = 0;
            UI050217.Title = "线宽";
            UI050217.TitleWidth = 80;
            UI050217.Value = null;

            UI050218.Checked = false;
            UI050218.Code = null;
            UI050218.Location = new System.Drawing.Point(1, 659);
            UI050218.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050218.Name = "UI050218";
            UI050218.Size = new System.Drawing.Size(220, 34);
            UI050218.TabIndex = 0;
            UI050218.Tag = "0";
            UI050218.Title = "文本溢出截断省略";
            UI050218.TitleWidth = 140;

            UI050219.BackColor = System.Drawing.Color.Transparent;
            UI050219.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050219.Items = null;
            UI050219.Line = false;
            UI050219.Location = new System.Drawing.Point(1, 703);
            UI050219.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050219.Name = "UI050219";
            UI050219.Size = new System.Drawing.Size(220, 34);
            UI050219.TabIndex = 0;
            UI050219.Title = "条码格式";
            UI050219.TitleWidth = 80;
            UI050219.Value = null;

            UI050220.BackColor = System.Drawing.Color.Transparent;
            UI050220.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            UI050220.Items = null;
            UI050220.Line = false;
            UI050220.Location = new System.Drawing.Point(1, 747);
            UI050220.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050220.Name = "UI050220";
            UI050220.Size = new System.Drawing.Size(220, 34);
            UI050220.TabIndex = 0;
            UI050220.Title = "旋转角度";
            UI050220.TitleWidth = 80;
            UI050220.Value = null;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(UI0502);
            this.Name = "UCStyle";
            this.Size = new System.Drawing.Size(310, 0);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

            UI0502.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        }
}
