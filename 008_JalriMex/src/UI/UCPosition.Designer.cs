using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class UCPosition : UserControl
    {
        /// <summary>
        /// 尺寸位置
        /// </summary>
        public FlowLayoutPanel UI0501;
        public Label UI050100;
        public NumericBoxEx UI050104;
        public NumericBoxEx UI050105;
        public NumericBoxEx UI050102;
        public NumericBoxEx UI050103;
        public LocationEx UI050101;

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
            this.UI0501 = new FlowLayoutPanel();
            this.UI050100 = new Label();
            this.UI050104 = new NumericBoxEx();
            this.UI050105 = new NumericBoxEx();
            this.UI050102 = new NumericBoxEx();
            this.UI050103 = new NumericBoxEx();
            this.UI050101 = new LocationEx();
            this.UI0501.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI0501
            // 
            this.UI0501.BackColor = Color.FromArgb(240, 242, 245);
            this.UI0501.Controls.Add(this.UI050100);
            this.UI0501.Controls.Add(this.UI050104);
            this.UI0501.Controls.Add(this.UI050105);
            this.UI0501.Controls.Add(this.UI050102);
            this.UI0501.Controls.Add(this.UI050103);
            this.UI0501.Controls.Add(this.UI050101);
            this.UI0501.Dock = DockStyle.Fill;
            this.UI0501.FlowDirection = FlowDirection.TopDown;
            this.UI0501.Location = new Point(0, 0);
            this.UI0501.Margin = new Padding(0);
            this.UI0501.Name = "UI0501";
            this.UI0501.Padding = new Padding(1);
            this.UI0501.Size = new Size(310, 231);
            this.UI0501.TabIndex = 2;
            // 
            // UI050100
            // 
            this.UI050100.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.UI050100.Location = new Point(1, 1);
            this.UI050100.Margin = new Padding(0, 0, 0, 10);
            this.UI050100.Name = "UI050100";
            this.UI050100.Size = new Size(218, 34);
            this.UI050100.TabIndex = 0;
            this.UI050100.Text = "尺寸位置";
            this.UI050100.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UI050104
            // 
            this.UI050104.BackColor = Color.Transparent;
            this.UI050104.Location = new Point(1, 45);
            this.UI050104.Margin = new Padding(0, 0, 0, 10);
            this.UI050104.Name = "UI050104";
            this.UI050104.Size = new Size(220, 34);
            this.UI050104.TabIndex = 0;
            this.UI050104.Title = "宽度";
            this.UI050104.TitleWidth = 80;
            this.UI050104.Unit = "px";
            this.UI050104.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // UI050105
            // 
            this.UI050105.BackColor = Color.Transparent;
            this.UI050105.Location = new Point(1, 89);
            this.UI050105.Margin = new Padding(0, 0, 0, 10);
            this.UI050105.Name = "UI050105";
            this.UI050105.Size = new Size(220, 34);
            this.UI050105.TabIndex = 0;
            this.UI050105.Title = "高度";
            this.UI050105.TitleWidth = 80;
            this.UI050105.Unit = "px";
            this.UI050105.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // UI050102
            // 
            this.UI050102.BackColor = Color.Transparent;
            this.UI050102.Location = new Point(1, 133);
            this.UI050102.Margin = new Padding(0, 0, 0, 10);
            this.UI050102.Name = "UI050102";
            this.UI050102.Size = new Size(220, 34);
            this.UI050102.TabIndex = 0;
            this.UI050102.Title = "X轴";
            this.UI050102.TitleWidth = 80;
            this.UI050102.Unit = "px";
            this.UI050102.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // UI050103
            // 
            this.UI050103.BackColor = Color.Transparent;
            this.UI050103.Location = new Point(1, 177);
            this.UI050103.Margin = new Padding(0, 0, 0, 10);
            this.UI050103.Name = "UI050103";
            this.UI050103.Size = new Size(220, 34);
            this.UI050103.TabIndex = 0;
            this.UI050103.Title = "Y轴";
            this.UI050103.TitleWidth = 80;
            this.UI050103.Unit = "px";
            this.UI050103.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // UI050101
            // 
            this.UI050101.BackColor = Color.Transparent;
            this.UI050101.BackgroundImageLayout = ImageLayout.Center;
            this.UI050101.Location = new Point(226, 131);
            this.UI050101.Margin = new Padding(5, 130, 0, 0);
            this.UI050101.Name = "UI050101";
            this.UI050101.Size = new Size(80, 80);
            this.UI050101.TabIndex = 0;
            // 
            // UCPosition
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.UI0501);
            this.Name = "UCPosition";
            this.Size = new Size(310, 231);
            this.Margin = new Padding(0, 0, 0, 0);
            this.UI0501.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
