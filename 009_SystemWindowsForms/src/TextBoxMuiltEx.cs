using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// 文本框_有模糊提示
    ///  可多行
    /// </summary>
    public partial class TextBoxMuiltEx : UserControl
    {
        /// <summary>
        /// 当文本改变时发生
        /// </summary> 
        public event EventHandler TextBoxChanged;
        /// <summary>
        /// 当按下任意键后发生
        /// </summary> 
        public event EventHandler TextKeyUp;
        /// <summary>
        /// 当点击按钮后发生
        /// </summary> 
        public event EventHandler KeyboardClick;

        /// <summary>
        /// The placeholder label and the text box share txtBack. The label is kept in front so the
        /// hint shows over the empty box.
        /// </summary>
        public TextBoxMuiltEx()
        {
            InitializeComponent();

            //txtTips更靠前一点
            txtTips.BringToFront();

            // The clear and keyboard buttons sit at the right end of the box and are shown by
            // Empty and Keyboard.
            btnEmpty = new Label { Text = "×", Dock = DockStyle.Right, Width = 24, Visible = false, Cursor = Cursors.Hand, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(150, 150, 150) };
            btnKeyboard = new Label { Text = "⌨", Dock = DockStyle.Right, Width = 24, Visible = false, Cursor = Cursors.Hand, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(150, 150, 150) };
            btnEmpty.Click += PictureBox1_Click;
            btnKeyboard.Click += (_o, _e) => KeyboardClick?.Invoke(this, _e);
            txtBack.Controls.Add(btnEmpty);
            txtBack.Controls.Add(btnKeyboard);
        }

        private readonly Label btnEmpty;
        private readonly Label btnKeyboard;
        private bool _empty, _keyboard;

        /// <summary>
        /// 清空按钮
        /// </summary>
        [Browsable(true)]
        public bool Empty
        {
            set { _empty = btnEmpty.Visible = value; Buttons_Layout(); }
            get { return _empty; }
        }

        /// <summary>
        /// 软键盘按钮
        /// A click on it raises KeyboardClick; the form then opens its on-screen keyboard for
        /// txtText.
        /// </summary>
        [Browsable(true)]
        public bool Keyboard
        {
            set { _keyboard = btnKeyboard.Visible = value; Buttons_Layout(); }
            get { return _keyboard; }
        }

        /// <summary>
        /// 按钮
        /// Every designer sets it false and no caller reads it, so it only keeps the value.
        /// </summary>
        [Browsable(true)]
        public bool Button { set; get; }

        /// <summary>
        /// The text box ends where the shown buttons begin, so typed text never runs under them.
        /// </summary>
        private void Buttons_Layout()
        {
            var right = (_empty ? btnEmpty.Width : 0) + (_keyboard ? btnKeyboard.Width : 0);
            txtText.Width = txtBack.ClientSize.Width - txtText.Left - right - 1;
            txtTips.Width = txtBack.ClientSize.Width - txtTips.Left - right - 1;
        }

        /// <summary>
        /// 获取焦点
        /// </summary> 
        public void FocusEx()
        {
            this.txtText.Focus();
        }

        /// <summary>
        /// 定义 Text 的选中文本
        /// </summary> 
        public void SelectAll()
        {
            this.txtText.SelectAll();
        }

        /// <summary>
        /// 用于输入密码的屏蔽字符
        /// </summary> 
        [Browsable(true)]
        public char PasswordChar
        {
            set { this.txtText.PasswordChar = value; }
            get { return this.txtText.PasswordChar; }
        }

        /// <summary>
        /// 外边框颜色
        /// </summary> 
        [Browsable(true)]
        [DefaultValue(typeof(Color), "228,228,228")]
        public Color BorderColor
        {
            set { this.txtBorder.BackColor = value; }
            get { return this.txtBorder.BackColor; }
        }

        /// <summary>
        /// 指示文本只读 
        /// </summary> 
        [Browsable(true)]
        public bool ReadOnly
        {
            set
            {
                this.txtText.ReadOnly = value;
                // A read-only TextBox otherwise takes the system read-only background. Copying the
                // panel color keeps the box matching its surroundings.
                this.txtText.BackColor = this.txtBack.BackColor;
            }
            get { return this.txtText.ReadOnly; }
        }

        /// <summary>
        /// 内容
        /// </summary> 
        [Browsable(true)]
        public string Value
        {
            // Null gives an empty box. Setting the text runs UserControl_TextChanged, which
            // updates the hint and raises TextBoxChanged.
            set { this.txtText.Text = value; }
            get { return this.txtText.Text; }
        }

        /// <summary>
        /// 提示内容
        /// </summary> 
        [Browsable(true)]
        public string Prompt
        {
            // Null is not accepted, because value.ToString() throws on it.
            set { this.txtTips.Text = value.ToString(); }
            get { return this.txtTips.Text; }
        }

        /// <summary>
        /// 标题
        /// </summary> 
        [Browsable(true)]
        public string Title
        {
            // The width is measured once with the current title font. A later font change does not
            // re-measure it. Setting TitleWidth after Title overrides the measured width.
            set
            {
                //空标题不显示宽度
                if (String.IsNullOrEmpty(value))
                    this.lblTitle.Width = 0;
                else
                {
                    //自动宽度
                    Size size = TextRenderer.MeasureText(value, this.lblTitle.Font);
                    this.lblTitle.Width = size.Width;
                }

                this.lblTitle.Text = value;
            }
            get { return this.lblTitle.Text; }
        }

        /// <summary>
        /// 标题宽度
        /// </summary> 
        [Browsable(true)]
        public int TitleWidth
        {
            set { this.lblTitle.Width = value; }
            get { return this.lblTitle.Width; }
        }

        /// <summary>
        /// 是否必填
        /// </summary> 
        [Browsable(true)]
        public bool Required
        {
            // The star label's width is the only record of this flag. Any code that sets
            // lblSymbol.Width directly also changes what Required returns.
            set { this.lblSymbol.Width = value ? 10 : 0; }
            get { return this.lblSymbol.Width > 0; }
        }

        /// <summary>
        /// 标题对齐方式
        /// </summary> 
        [Browsable(false)]
        public ContentAlignment TitleAlign
        {
            set { this.lblTitle.TextAlign = value; }
            get { return this.lblTitle.TextAlign; }
        }

        /// <summary>
        /// Any character, even a space, hides the hint. The event is raised after the hint
        /// visibility is updated.
        /// </summary>
        private void UserControl_TextChanged(object sender, EventArgs e)
        {
            //掩藏提示
            txtTips.Visible = txtText.Text.Length < 1;

            TextBoxChanged?.Invoke(this, e);
        }

        private void UserControl_KeyUp(object sender, KeyEventArgs e)
        {
            TextKeyUp?.Invoke(this, e);
        }

        /// <summary>
        /// Keeps the surrounding panel the same color as the text box, so no strip of another color
        /// shows around it.
        /// </summary>
        private void Ctl_BackColorChanged(object sender, EventArgs e)
        {
            this.txtBack.BackColor = this.txtText.BackColor;
        }

        private void Ctl_ForeColorChanged(object sender, EventArgs e)
        {
            this.txtBack.BackColor = this.txtText.BackColor;
        }

        private void LblTips_Click(object sender, EventArgs e)
        {
            this.txtText.Focus();
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
            this.txtText.Text = string.Empty;
            this.txtText.Tag = string.Empty;
        }

        /// <summary>
        /// One font is pushed to the hint, the text and the title, replacing their separate
        /// designer sizes.
        /// </summary>
        private void TextBoxEx_FontChanged(object sender, EventArgs e)
        {
            this.txtTips.Font = this.txtText.Font = this.lblTitle.Font = this.Font;
            //垂直居中
            txtText.Top = (txtBack.Height - txtText.Height) / 2;
        }

        /// <summary>
        /// Disabling forces a white box. Enabling again leaves that white in place. The color
        /// change also reaches txtBack through Ctl_BackColorChanged.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!this.Enabled)
                txtText.BackColor = Color.White;
            this.Invalidate();
        }
    }
}
