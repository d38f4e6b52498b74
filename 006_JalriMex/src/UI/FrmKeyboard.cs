/*
 * Builds one key label per entry of Keys1 and turns each click into a SendKeys keystroke. The
 * extended window styles and ShowWithoutActivation keep the window from being activated, whether
 * it is shown or clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 虚拟键盘
    /// The on-screen keyboard FrmBase.OpenKeyboard shows beside a text box: it never takes the
    /// focus, so each key it sends goes to the box that has it.
    /// </summary>
    public class FrmKeyboard : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel UI01;

        /// <summary>
        /// The order of this array sets the key layout, because the panel wraps the labels. With a
        /// 460 px usable width (470 minus 5 px padding on each side) and 46 px per key (40 plus 3
        /// px margins), each row holds 10 keys. The last row has 8 keys at 368 px plus "←" at 92
        /// px, which is 460. Four rows of 46 px plus 10 px of padding give the 194 px form height.
        /// </summary>
        private static readonly string[] Keys1 =
        {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "0",
            "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P",
            "A", "S", "D", "F", "G", "H", "J", "K", "L", ".",
            "Z", "X", "C", "V", "B", "N", "M", "-", "←",
        };

        public FrmKeyboard()
        {
            InitializeComponent();
            foreach (var key in Keys1)
            {
                var label = new LabelEx
                {
                    Text = key,
                    Size = new Size(key == "←" ? 86 : 40, 40),
                    Margin = new Padding(3),
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(228, 228, 228),
                    _Radius = 5,
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                label.Click += Key_Click;
                UI01.Controls.Add(label);
            }
        }

        protected override bool ShowWithoutActivation => true;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // OR-ing onto base.CreateParams keeps the styles FrmBase already sets.
                cp.ExStyle |= 0x08000000 | 0x00000008; // WS_EX_NOACTIVATE | WS_EX_TOPMOST
                return cp;
            }
        }

        private void Key_Click(object sender, EventArgs e)
        {
            var key = (sender as Control)?.Text;
            // Letters are lowercased before sending. "." and "-" are not SendKeys special
            // characters, so they go out as typed.
            SendKeys.Send(key == "←" ? "{BACKSPACE}" : key.ToLower());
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
            this.UI01 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI01.Name = "UI01";
            this.UI01.Padding = new System.Windows.Forms.Padding(5);
            // 
            // FrmKeyboard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(470, 194);
            this.Controls.Add(this.UI01);
            this.Name = "FrmKeyboard";
            this.ShowInTaskbar = false;
            this.Text = "";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
