/*
 * A title bar for a custom form. It docks at the top and shows the form's text and an optional
 * image. Its minimize, maximize/restore and close buttons act on the parent when that parent is a
 * Form. A mouse press on the title label hands a window move to Windows through ReleaseCapture and
 * a system-command message. Two icon sets are chosen by whether the bar's BackColor counts as
 * dark, and BackColorChanged, Resize and Load all refresh them. Load hooks the form's TextChanged
 * so the title follows it, then runs the Resize logic to match the buttons to MinimizeBox and
 * MaximizeBox.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Properties;

namespace System.Windows.Forms
{
    using Resources = System.Windows.Forms.Properties.Resources;

    /// <summary>
    /// 标题栏
    /// </summary>
    public partial class TitleEx : UserControl
    {
        public TitleEx()
        {
            // Must come first, because the rest of the constructor uses txtTitle.
            InitializeComponent();

            //样式
            this.Dock = System.Windows.Forms.DockStyle.Top;

            //移动标题
            MoveControl(this.txtTitle);
        }

        /// <summary>
        /// 标题
        /// </summary> 
        public ContentAlignment TextAlign
        {
            set { this.txtTitle.TextAlign = value; }
            get { return this.txtTitle.TextAlign; }
        }

        /// <summary>
        /// 标题
        /// </summary> 
        public Image Image
        {
            set { this.txtTitle.Image = value; }
            get { return this.txtTitle.Image; }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Only a Form that is the direct parent is closed; any other parent leaves the click
            // with no effect.
            if (this.Parent is Form form)
                form.Close();
        }

        public void MoveControl(Control cs)
        {
            cs.MouseDown += delegate (Object _o, MouseEventArgs _e)
            {
                if (this.Parent is Form form)
                {
                    // A drag from the maximized state first puts the maximize icon back on the
                    // button.
                    if (form.WindowState == FormWindowState.Maximized && btnMax.Visible)
                        btnMax.Image = DarkColor() ? Resources.icoMax1 : Resources.icoMax2;
                    MouseDown(form.Handle);
                }
            };
        }

        [DllImport("user32.dll")]
        /// <summary>
        /// 释放鼠标
        /// </summary> 
        public static extern void ReleaseCapture();

        [DllImport("User32.dll", EntryPoint = "SendMessageA", CharSet = CharSet.Auto)]
        /// <summary>
        /// 发送消息
        /// </summary> 
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg,
                                              int wParam, int lParam);

        /// <summary>
        /// 鼠标按下
        /// </summary> 
        /// <param name="hwnd"></param> 
        private static void MouseDown(IntPtr hwnd)
        {
            // Releasing the mouse capture first lets Windows take over the pointer for the move.
            ReleaseCapture();
            // 0x0112 is WM_SYSCOMMAND and 0xF010 is SC_MOVE; adding 2 makes Windows run a
            // caption-drag move of the window.
            SendMessage(hwnd, 0x0112, 0xF010 + 0x2, 0);
        }

        private void BtnMax_Click(object sender, EventArgs e)
        {
            if (this.Parent is Form form)
            {
                // The form stays invisible while its state changes and it repaints twice, then it
                // is shown again.
                form.Opacity = 0;
                form.WindowState = form.WindowState == FormWindowState.Normal ?
                                   FormWindowState.Maximized : FormWindowState.Normal;
                // A normal window shows the maximize icon and a maximized one shows the restore
                // icon, each in the dark or light set.
                btnMax.Image = form.WindowState == FormWindowState.Normal ?
                               DarkColor() ? Resources.icoMax1 : Resources.icoMax2 :
                               DarkColor() ? Resources.icoNormal1 : Resources.icoNormal2;
                for (int item = 0; item < 2; item++)
                {
                    form.Refresh();
                }
                form.Opacity = 1;
            }
        }

        private void BtnMax_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is Label lbl)
            {
                // Hover shades exist for only four bar colors; on any other BackColor the label
                // keeps its color.
                if (this.BackColor == Color.FromArgb(42, 46, 78))
                    lbl.BackColor = Color.FromArgb(43, 59, 88);
                else if (this.BackColor == Color.White)
                    lbl.BackColor = Color.FromArgb(242, 242, 242);
                else if (this.BackColor == Color.FromArgb(49, 50, 71))
                    lbl.BackColor = Color.FromArgb(59, 60, 91);
                else if (this.BackColor == Color.FromArgb(230, 238, 253))
                    lbl.BackColor = Color.FromArgb(243, 247, 254);
            }
        }

        private void BtnMax_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Label lbl)
                lbl.BackColor = this.BackColor;
        }

        private void BtnMin_Click(object sender, EventArgs e)
        {
            if (this.Parent is Form form)
                form.WindowState = FormWindowState.Minimized;
        }

        private void TitleEx_BackColorChanged(object sender, EventArgs e)
        {
            //隐藏横线
            this.btnLine.Visible = this.BackColor == Color.White && !String.IsNullOrEmpty(txtTitle.Text);

            // Set 1 icons go with dark backgrounds and set 2 with light ones.
            if (DarkColor())
            {
                this.btnMin.Image = Resources.icoMin1;
                this.btnMax.Image = Resources.icoMax1;
                this.btnExit.Image = Resources.icoExit1;
            }
            else
            {
                this.btnMin.Image = Resources.icoMin2;
                this.btnMax.Image = Resources.icoMax2;
                this.btnExit.Image = Resources.icoExit2;
            }
        }

        private void TitleEx_Resize(object sender, EventArgs e)
        {
            // The buttons are kept square, each as wide as the bar is high.
            this.btnMax.Width = this.btnExit.Width = this.btnMin.Width = this.Height;

            if (this.Parent is Form form)
            {
                this.btnMin.Visible = form.MinimizeBox;
                this.btnMax.Visible = form.MaximizeBox;

                // A form whose ForeColor is Transparent gets an empty title.
                this.txtTitle.Text = form.ForeColor == Color.Transparent ? "" : form.Text;
                this.txtTitle.Font = this.Font;
                this.btnMax.Image = form.WindowState == FormWindowState.Normal ?
                               DarkColor() ? Resources.icoMax1 : Resources.icoMax2 :
                               DarkColor() ? Resources.icoNormal1 : Resources.icoNormal2;

            }

            TitleEx_BackColorChanged(sender, e);
        }

        private bool DarkColor()
        {
            return IsDarkColor(this.BackColor);
        }

        public bool IsDarkColor(Color color)
        {
            // Luminance is 0.299R+0.587G+0.114B, and a color is dark when it is at most 127.5. For
            // example, (42,46,78) gives about 48.5, so it is dark, while White gives 255, so it is
            // light. Transparent has white RGB, so it is added as dark on its own.
            return !(1 - (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255 < 0.5) ||
                   color == Color.Transparent;
        }

        private void TitleEx_Load(object sender, EventArgs e)
        {
            if (this.Parent is Form form)
            {
                var _this = form;
                //title跟随自定义窗口
                _this.TextChanged += delegate (Object _e, EventArgs _o)
                {
                    // Every Load adds another handler to the form's TextChanged.
                    this.txtTitle.Text = _this.ForeColor == Color.Transparent ? "" : _this.Text;
                };
            }

            // Runs the resize sync once the parent form is known, so the title, buttons and icons
            // start out correct.
            TitleEx_Resize(sender, e);
        }
    }
}
