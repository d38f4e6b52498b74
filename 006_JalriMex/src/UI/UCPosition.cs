/*
 * Lays out a position panel: a heading, four numeric pixel fields and a location control. All are
 * public fields for the owning code to read and set.
 */
using JalriMex.LabelBuild.Utility;
using JalriMex.UI;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class UCPosition : UserControl
    {
        public FlowLayoutPanel UI0501;
        public Label UI050100;
        public NumericBoxEx UI050104;
        public NumericBoxEx UI050105;
        public NumericBoxEx UI050102;
        public NumericBoxEx UI050103;
        /// <summary>
        /// The panel is 231 px high and the first five rows end at y 221, so this 80x80 control
        /// wraps to a second column at x 226, y 131 through its margins.
        /// </summary>
        public LocationEx UI050101;

        private System.ComponentModel.IContainer components = null;

        public UCPosition()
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
            UI0501 = new FlowLayoutPanel();
            UI050100 = new System.Windows.Forms.Label();
            UI050104 = new System.Windows.Forms.NumericBoxEx();
            UI050105 = new System.Windows.Forms.NumericBoxEx();
            UI050102 = new System.Windows.Forms.NumericBoxEx();
            UI050103 = new System.Windows.Forms.NumericBoxEx();
            UI050101 = new System.Windows.Forms.LocationEx();

            UI0501.SuspendLayout();
            this.SuspendLayout();

            UI0501.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            UI0501.Controls.Add(UI050100);
            UI0501.Controls.Add(UI050104);
            UI0501.Controls.Add(UI050105);
            UI0501.Controls.Add(UI050102);
            UI0501.Controls.Add(UI050103);
            UI0501.Controls.Add(UI050101);
            UI0501.Dock = System.Windows.Forms.DockStyle.Fill;
            UI0501.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            UI0501.Location = new System.Drawing.Point(0,0);
            UI0501.Margin = new System.Windows.Forms.Padding(0);
            UI0501.Name = "UI0501";
            UI0501.Padding = new System.Windows.Forms.Padding(1);
            UI0501.Size = new System.Drawing.Size(310, 231);
            UI0501.TabIndex = 2;

            UI050100.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            UI050100.Location = new System.Drawing.Point(1, 1);
            UI050100.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050100.Name = "UI050100";
            UI050100.Size = new System.Drawing.Size(218, 34);
            UI050100.TabIndex = 0;
            UI050100.Text = "尺寸位置";
            UI050100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            UI050104.BackColor = System.Drawing.Color.Transparent;
            UI050104.Location = new System.Drawing.Point(1, 45);
            UI050104.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050104.Name = "UI050104";
            UI050104.Size = new System.Drawing.Size(220, 34);
            UI050104.TabIndex = 0;
            UI050104.Title = "宽度";
            UI050104.TitleWidth = 80;
            UI050104.Unit = "px";
            UI050104.Value = new decimal(new int[] {0, 0, 0, 0});

            UI050105.BackColor = System.Drawing.Color.Transparent;
            UI050105.Location = new System.Drawing.Point(1, 89);
            UI050105.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050105.Name = "UI050105";
            UI050105.Size = new System.Drawing.Size(220, 34);
            UI050105.TabIndex = 0;
            UI050105.Title = "高度";
            UI050105.TitleWidth = 80;
            UI050105.Unit = "px";
            UI050105.Value = new decimal(new int[] {0, 0, 0, 0});

            UI050102.BackColor = System.Drawing.Color.Transparent;
            UI050102.Location = new System.Drawing.Point(1, 133);
            UI050102.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050102.Name = "UI050102";
            UI050102.Size = new System.Drawing.Size(220, 34);
            UI050102.TabIndex = 0;
            UI050102.Title = "X轴";
            UI050102.TitleWidth = 80;
            UI050102.Unit = "px";
            UI050102.Value = new decimal(new int[] {0, 0, 0, 0});

            UI050103.BackColor = System.Drawing.Color.Transparent;
            UI050103.Location = new System.Drawing.Point(1, 177);
            UI050103.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            UI050103.Name = "UI050103";
            UI050103.Size = new System.Drawing.Size(220, 34);
            UI050103.TabIndex = 0;
            UI050103.Title = "Y轴";
            UI050103.TitleWidth = 80;
            UI050103.Unit = "px";
            UI050103.Value = new decimal(new int[] {0, 0, 0, 0});

            UI050101.BackColor = System.Drawing.Color.Transparent;
            UI050101.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            UI050101.Location = new System.Drawing.Point(226, 131);
            UI050101.Margin = new System.Windows.Forms.Padding(5, 130, 0, 0);
            UI050101.Name = "UI050101";
            UI050101.Size = new System.Drawing.Size(80, 80);
            UI050101.TabIndex = 0;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(UI0501);
            this.Name = "UCPosition";
            this.Size = new System.Drawing.Size(310, 231);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

            UI0501.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
