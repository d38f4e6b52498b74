using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class UCStyle
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.UI0502 = new FlowLayoutPanel();
            this.UI050201 = new Label();
            this.UI050202 = new ComboBoxEx();
            this.UI050203 = new NumericBoxEx();
            this.UI050204 = new NumericBoxEx();
            this.UI050205 = new ComboBoxEx();
            this.UI050206 = new ComboBoxEx();
            this.UI050207 = new DropDownEx();
            this.UI050208 = new FontStyleEx();
            this.UI050209 = new TextAlignEx();
            this.UI050210 = new ColorPanel();
            this.UI050211 = new ColorPanel();
            this.UI050212 = new ComboBoxEx();
            this.UI050213 = new ComboBoxEx();
            this.UI050214 = new ComboBoxEx();
            this.UI050215 = new ResourceEx();
            this.UI050216 = new RadioBoxEx();
            this.UI050217 = new ComboBoxEx();
            this.UI050218 = new RadioBoxEx();
            this.UI050219 = new ComboBoxEx();
            this.UI050220 = new ComboBoxEx();
            this.UI0502.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI0502
            // 
            this.UI0502.BackColor = Color.FromArgb(240, 242, 245);
            this.UI0502.Controls.Add(this.UI050201);
            this.UI0502.Controls.Add(this.UI050202);
            this.UI0502.Controls.Add(this.UI050203);
            this.UI0502.Controls.Add(this.UI050204);
            this.UI0502.Controls.Add(this.UI050205);
            this.UI0502.Controls.Add(this.UI050206);
            this.UI0502.Controls.Add(this.UI050207);
            this.UI0502.Controls.Add(this.UI050208);
            this.UI0502.Controls.Add(this.UI050209);
            this.UI0502.Controls.Add(this.UI050210);
            this.UI0502.Controls.Add(this.UI050211);
            this.UI0502.Controls.Add(this.UI050212);
            this.UI0502.Controls.Add(this.UI050213);
            this.UI0502.Controls.Add(this.UI050214);
            this.UI0502.Controls.Add(this.UI050215);
            this.UI0502.Controls.Add(this.UI050216);
            this.UI0502.Controls.Add(this.UI050217);
            this.UI0502.Controls.Add(this.UI050218);
            this.UI0502.Controls.Add(this.UI050219);
            this.UI0502.Controls.Add(this.UI050220);
            this.UI0502.Dock = DockStyle.Fill;
            this.UI0502.Location = new Point(0, 0);
            this.UI0502.Margin = new Padding(0, 5, 0, 0);
            this.UI0502.Name = "UI0502";
            this.UI0502.Padding = new Padding(1);
            this.UI0502.Size = new Size(310, 788);
            this.UI0502.TabIndex = 2;
            // 
            // UI050201
            // 
            this.UI050201.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.UI050201.Location = new Point(1, 1);
            this.UI050201.Margin = new Padding(0, 0, 0, 10);
            this.UI050201.Name = "UI050201";
            this.UI050201.Size = new Size(220, 34);
            this.UI050201.TabIndex = 0;
            this.UI050201.Text = "样式设置";
            this.UI050201.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UI050202
            // 
            this.UI050202.BackColor = Color.Transparent;
            this.UI050202.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050202.Items = null;
            this.UI050202.Line = false;
            this.UI050202.Location = new Point(1, 45);
            this.UI050202.Margin = new Padding(0, 0, 0, 10);
            this.UI050202.Name = "UI050202";
            this.UI050202.Size = new Size(220, 34);
            this.UI050202.TabIndex = 0;
            this.UI050202.Title = "格式";
            this.UI050202.TitleWidth = 80;
            this.UI050202.Value = null;
            // 
            // UI050203
            // 
            this.UI050203.BackColor = Color.Transparent;
            this.UI050203.Location = new Point(1, 89);
            this.UI050203.Margin = new Padding(0, 0, 0, 10);
            this.UI050203.Name = "UI050203";
            this.UI050203.Size = new Size(220, 34);
            this.UI050203.TabIndex = 0;
            this.UI050203.Title = "整数字号";
            this.UI050203.TitleWidth = 80;
            this.UI050203.Unit = "px";
            this.UI050203.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // UI050204
            // 
            this.UI050204.BackColor = Color.Transparent;
            this.UI050204.Location = new Point(1, 133);
            this.UI050204.Margin = new Padding(0, 0, 0, 10);
            this.UI050204.Name = "UI050204";
            this.UI050204.Size = new Size(220, 34);
            this.UI050204.TabIndex = 0;
            this.UI050204.Title = "小数字号";
            this.UI050204.TitleWidth = 80;
            this.UI050204.Unit = "px";
            this.UI050204.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // UI050205
            // 
            this.UI050205.BackColor = Color.Transparent;
            this.UI050205.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050205.Items = null;
            this.UI050205.Line = false;
            this.UI050205.Location = new Point(1, 177);
            this.UI050205.Margin = new Padding(0, 0, 0, 10);
            this.UI050205.Name = "UI050205";
            this.UI050205.Size = new Size(220, 34);
            this.UI050205.TabIndex = 0;
            this.UI050205.Title = "小数位置";
            this.UI050205.TitleWidth = 80;
            this.UI050205.Value = null;
            // 
            // UI050206
            // 
            this.UI050206.BackColor = Color.Transparent;
            this.UI050206.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050206.Items = null;
            this.UI050206.Line = false;
            this.UI050206.Location = new Point(1, 221);
            this.UI050206.Margin = new Padding(0, 0, 0, 10);
            this.UI050206.Name = "UI050206";
            this.UI050206.Size = new Size(220, 34);
            this.UI050206.TabIndex = 0;
            this.UI050206.Title = "小数点位置";
            this.UI050206.TitleWidth = 80;
            this.UI050206.Value = null;
            // 
            // UI050207
            // 
            this.UI050207.BackColor = Color.Transparent;
            this.UI050207.DropDownStyle = ComboBoxStyle.DropDownList;
            this.UI050207.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050207.Location = new Point(1, 265);
            this.UI050207.Margin = new Padding(0, 0, 0, 10);
            this.UI050207.Name = "UI050207";
            this.UI050207.Size = new Size(220, 34);
            this.UI050207.TabIndex = 0;
            this.UI050207.Title = "字体";
            this.UI050207.TitleWidth = 80;
            this.UI050207.Value = null;
            // 
            // UI050208
            // 
            this.UI050208.BackColor = Color.Gainsboro;
            this.UI050208.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050208.Location = new Point(16, 309);
            this.UI050208.Margin = new Padding(15, 0, 10, 10);
            this.UI050208.Name = "UI050208";
            this.UI050208.Size = new Size(98, 32);
            this.UI050208.TabIndex = 0;
            this.UI050208.Value = FontStyle.Bold;
            // 
            // UI050209
            // 
            this.UI050209.BackColor = Color.Transparent;
            this.UI050209.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050209.Location = new Point(124, 309);
            this.UI050209.Margin = new Padding(0, 0, 0, 10);
            this.UI050209.Name = "UI050209";
            this.UI050209.Size = new Size(97, 32);
            this.UI050209.TabIndex = 0;
            this.UI050209.Value = ContentAlignment.MiddleLeft;
            // 
            // UI050210
            // 
            this.UI050210.Back = Color.FromArgb(78, 79, 80);
            this.UI050210.BackColor = Color.Transparent;
            this.UI050210.Location = new Point(1, 351);
            this.UI050210.Margin = new Padding(0, 0, 10, 10);
            this.UI050210.Name = "UI050210";
            this.UI050210.Size = new Size(140, 34);
            this.UI050210.TabIndex = 0;
            this.UI050210.Title = "前景色";
            this.UI050210.TitleWidth = 60;
            this.UI050210.Value = Color.Transparent;
            // 
            // UI050211
            // 
            this.UI050211.Back = Color.White;
            this.UI050211.BackColor = Color.Transparent;
            this.UI050211.Location = new Point(151, 351);
            this.UI050211.Margin = new Padding(0, 0, 0, 10);
            this.UI050211.Name = "UI050211";
            this.UI050211.Size = new Size(140, 34);
            this.UI050211.TabIndex = 0;
            this.UI050211.Title = "背景色";
            this.UI050211.TitleWidth = 60;
            this.UI050211.Value = Color.Transparent;
            // 
            // UI050212
            // 
            this.UI050212.BackColor = Color.Transparent;
            this.UI050212.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050212.Items = null;
            this.UI050212.Line = false;
            this.UI050212.Location = new Point(1, 395);
            this.UI050212.Margin = new Padding(0, 0, 0, 10);
            this.UI050212.Name = "UI050212";
            this.UI050212.Size = new Size(220, 34);
            this.UI050212.TabIndex = 0;
            this.UI050212.Title = "日期格式";
            this.UI050212.TitleWidth = 80;
            this.UI050212.Value = null;
            // 
            // UI050213
            // 
            this.UI050213.BackColor = Color.Transparent;
            this.UI050213.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050213.Items = null;
            this.UI050213.Line = false;
            this.UI050213.Location = new Point(1, 439);
            this.UI050213.Margin = new Padding(0, 0, 0, 10);
            this.UI050213.Name = "UI050213";
            this.UI050213.Size = new Size(220, 34);
            this.UI050213.TabIndex = 0;
            this.UI050213.Title = "样式";
            this.UI050213.TitleWidth = 80;
            this.UI050213.Value = null;
            // 
            // UI050214
            // 
            this.UI050214.BackColor = Color.Transparent;
            this.UI050214.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050214.Items = null;
            this.UI050214.Line = false;
            this.UI050214.Location = new Point(1, 483);
            this.UI050214.Margin = new Padding(0, 0, 0, 10);
            this.UI050214.Name = "UI050214";
            this.UI050214.Size = new Size(220, 34);
            this.UI050214.TabIndex = 0;
            this.UI050214.Title = "格式";
            this.UI050214.TitleWidth = 80;
            this.UI050214.Value = null;
            // 
            // UI050215
            // 
            this.UI050215.BackColor = Color.Transparent;
            this.UI050215.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050215.Items = null;
            this.UI050215.Location = new Point(1, 527);
            this.UI050215.Margin = new Padding(0, 0, 0, 10);
            this.UI050215.Name = "UI050215";
            this.UI050215.Size = new Size(220, 34);
            this.UI050215.TabIndex = 0;
            this.UI050215.Title = "背景图";
            this.UI050215.TitleWidth = 80;
            this.UI050215.Value = "";
            // 
            // UI050216
            // 
            this.UI050216.Checked = false;
            this.UI050216.Code = null;
            this.UI050216.Location = new Point(1, 571);
            this.UI050216.Margin = new Padding(0, 0, 0, 10);
            this.UI050216.Name = "UI050216";
            this.UI050216.Size = new Size(220, 34);
            this.UI050216.TabIndex = 0;
            this.UI050216.Tag = "0";
            this.UI050216.Title = "无促销价格时不显示";
            this.UI050216.TitleWidth = 140;
            // 
            // UI050217
            // 
            this.UI050217.BackColor = Color.Transparent;
            this.UI050217.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050217.Items = null;
            this.UI050217.Line = false;
            this.UI050217.Location = new Point(1, 615);
            this.UI050217.Margin = new Padding(0, 0, 0, 10);
            this.UI050217.Name = "UI050217";
            this.UI050217.Size = new Size(220, 34);
            this.UI050217.TabIndex = 0;
            this.UI050217.Title = "线宽";
            this.UI050217.TitleWidth = 80;
            this.UI050217.Value = null;
            // 
            // UI050218
            // 
            this.UI050218.Checked = false;
            this.UI050218.Code = null;
            this.UI050218.Location = new Point(1, 659);
            this.UI050218.Margin = new Padding(0, 0, 0, 10);
            this.UI050218.Name = "UI050218";
            this.UI050218.Size = new Size(220, 34);
            this.UI050218.TabIndex = 0;
            this.UI050218.Tag = "0";
            this.UI050218.Title = "文本溢出截断省略";
            this.UI050218.TitleWidth = 140;
            // 
            // UI050219
            // 
            this.UI050219.BackColor = Color.Transparent;
            this.UI050219.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050219.Items = null;
            this.UI050219.Line = false;
            this.UI050219.Location = new Point(1, 703);
            this.UI050219.Margin = new Padding(0, 0, 0, 10);
            this.UI050219.Name = "UI050219";
            this.UI050219.Size = new Size(220, 34);
            this.UI050219.TabIndex = 0;
            this.UI050219.Title = "条码格式";
            this.UI050219.TitleWidth = 80;
            this.UI050219.Value = null;
            // 
            // UI050220
            // 
            this.UI050220.BackColor = Color.Transparent;
            this.UI050220.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI050220.Items = null;
            this.UI050220.Line = false;
            this.UI050220.Location = new Point(1, 747);
            this.UI050220.Margin = new Padding(0, 0, 0, 10);
            this.UI050220.Name = "UI050220";
            this.UI050220.Size = new Size(220, 34);
            this.UI050220.TabIndex = 0;
            this.UI050220.Title = "旋转角度";
            this.UI050220.TitleWidth = 80;
            this.UI050220.Value = null;
            // 
            // UCStyle
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.UI0502);
            this.Name = "UCStyle";
            this.Size = new Size(310, 0);
            this.Margin = new Padding(0, 0, 0, 0);
            this.UI0502.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
