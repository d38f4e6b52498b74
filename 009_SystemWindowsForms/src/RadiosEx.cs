/*
 * Keeps each option's chosen state in _checked and its bare text in the Tag of its label, and
 * ShowOption rebuilds the shown text from both. The CheckedN and ValueN properties pass indexes 0
 * to 2 to SetChecked and SetValue. A click reaches the same SetChecked through Option_Click and
 * then raises CheckedChanged; setting CheckedN from code raises nothing.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 单选组
    /// A caption (Prompt) and up to three options, of which one is chosen. An option whose Value is
    /// empty is hidden. A click on an option chooses it and raises CheckedChanged.
    /// </summary>
    public class RadiosEx : UserControl
    {
        private Label lblPrompt;
        /// <summary>
        /// Index i holds option i+1, so ValueN reads null until it has been set.
        /// </summary>
        private readonly Label[] lbls = new Label[3];
        private readonly bool[] _checked = new bool[3];

        /// <summary>
        /// 当用户改变选项时发生
        /// </summary>
        public event EventHandler CheckedChanged;

        public RadiosEx()
        {
            InitializeComponent();
        }

        [Browsable(true)]
        public bool Checked1 { set { SetChecked(0, value); } get { return _checked[0]; } }

        [Browsable(true)]
        public bool Checked2 { set { SetChecked(1, value); } get { return _checked[1]; } }

        [Browsable(true)]
        public bool Checked3 { set { SetChecked(2, value); } get { return _checked[2]; } }

        [Browsable(true)]
        public string Value1 { set { SetValue(0, value); } get { return (string)lbls[0].Tag; } }

        [Browsable(true)]
        public string Value2 { set { SetValue(1, value); } get { return (string)lbls[1].Tag; } }

        [Browsable(true)]
        public string Value3 { set { SetValue(2, value); } get { return (string)lbls[2].Tag; } }

        /// <summary>
        /// 提示
        /// </summary>
        [Browsable(true)]
        public string Prompt
        {
            set
            {
                this.lblPrompt.Text = value;
                this.lblPrompt.Width = String.IsNullOrEmpty(value) ? 0 : TextRenderer.MeasureText(value, this.Font).Width + 10;
            }
            get { return this.lblPrompt.Text; }
        }

        /// <summary>
        /// Choosing an option clears the others; clearing one leaves the others as they are.
        /// </summary>
        private void SetChecked(int index, bool value)
        {
            // Example: with option 1 chosen, Checked2 = true gives [false, true, false], and a
            // later Checked2 = false gives all false. Every option is redrawn because any of them
            // may have changed.
            for (int i = 0; i < 3; i++)
            {
                if (i == index)
                    _checked[i] = value;
                else if (value)
                    _checked[i] = false;
                ShowOption(i);
            }
        }

        private void SetValue(int index, string value)
        {
            lbls[index].Tag = value;
            lbls[index].Visible = !String.IsNullOrEmpty(value);
            ShowOption(index);
            // The width is measured after ShowOption, so it includes the mark prefix, plus 16 px
            // of room.
            lbls[index].Width = TextRenderer.MeasureText(lbls[index].Text, this.Font).Width + 16;
        }

        private void ShowOption(int i)
        {
            lbls[i].Text = (_checked[i] ? "● " : "○ ") + lbls[i].Tag;
            lbls[i].ForeColor = _checked[i] ? Color.FromArgb(101, 133, 243) : Color.FromArgb(51, 51, 51);
        }

        private void Option_Click(object sender, EventArgs e)
        {
            // Clicking the option that is already chosen keeps it chosen and still raises
            // CheckedChanged.
            SetChecked(Array.IndexOf(lbls, sender), true);
            CheckedChanged?.Invoke(this, e);
        }

        private void RadiosEx_FontChanged(object sender, EventArgs e)
        {
            this.lblPrompt.Font = this.Font;
            foreach (var lbl in lbls)
                lbl.Font = this.Font;
        }

        /// <summary>
        /// Docking goes from the last control added to the first. lblPrompt, added last, is docked
        /// at the far left, and the loop adds lbl3 first so that lbl1 ends up next to the caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.BackColor = Color.Transparent;
            this.lblPrompt.Dock = DockStyle.Left;
            this.lblPrompt.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblPrompt.Size = new Size(0, 34);
            this.lblPrompt.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl1, lbl2, lbl3: docked left after the caption, in this order
            // 
            for (int i = 2; i >= 0; i--)
            {
                lbls[i] = new Label
                {
                    BackColor = Color.Transparent,
                    Cursor = Cursors.Hand,
                    Dock = DockStyle.Left,
                    Name = "lbl" + (i + 1),
                    Size = new Size(0, 34),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Visible = false
                };
                lbls[i].Click += new EventHandler(this.Option_Click);
                this.Controls.Add(lbls[i]);
            }
            // 
            // RadiosEx
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblPrompt);
            this.Size = new Size(300, 34);
            this.FontChanged += new EventHandler(this.RadiosEx_FontChanged);
            this.ResumeLayout(false);
        }
    }
}
