/*
 * Builds the whole message box in code inside its constructor: a grey title bar with a close mark,
 * the message, an optional small tips line and a button row. A timer is added only when off is
 * set. Every way out (a button, the close mark, Enter, Esc or the timer tick) goes through Finish,
 * which stops the timer if there is one, sets DialogResult and closes. Dispose releases the timer
 * with the form.
 */
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 消息框
    /// ShowDialog returns OK for the confirm button or Enter and Cancel for the cancel button, the
    /// close mark or Esc. A simple box has only the confirm button. A box with off set closes by
    /// itself after interval seconds, as if confirmed.
    /// </summary>
    public class Messages : FrmFrame
    {
        /// <summary>
        /// Null unless off is set, which is why Finish and Dispose reach it through
        /// null-conditional calls.
        /// </summary>
        private readonly Timer timer;

        /// <param name="message">内容</param>
        /// <param name="simple">只有确定按钮</param>
        /// <param name="off">自动关闭</param>
        /// <param name="confirm">确定按钮文字</param>
        /// <param name="cancel">取消按钮文字</param>
        /// <param name="interval">自动关闭秒数</param>
        /// <param name="tips">说明（小字）</param>
        /// <param name="title">标题</param>
        public Messages(string message, bool simple = false, bool off = false, string confirm = null, string cancel = null, int interval = 1, string tips = "", string title = "提示")
        {
            this.Text = title;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 220);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);

            var lblTitle = new Label { Text = title, Dock = DockStyle.Top, Height = 46, Padding = new Padding(20, 0, 0, 0), TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.FromArgb(242, 242, 242) };
            var btnExit = new Label { Text = "×", Dock = DockStyle.Right, Width = 46, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            btnExit.Click += (_o, _e) => Finish(DialogResult.Cancel);
            lblTitle.Controls.Add(btnExit);
            MoveControl(lblTitle);

            var lblMessage = new Label { Name = "lblMessage", Text = message, Dock = DockStyle.Fill, Padding = new Padding(20, 0, 20, 0), TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(51, 51, 51) };
            // With no tips the label's height is 0, so it takes no room and the message fills that
            // space.
            var lblTips = new Label { Text = tips, Dock = DockStyle.Bottom, Height = String.IsNullOrEmpty(tips) ? 0 : 30, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.FromArgb(150, 150, 150), Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel) };

            // A right-to-left flow puts the first button added at the right edge, so confirm sits
            // to the right of cancel.
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 56, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 10, 10, 0) };
            var btnConfirm = new LabelEx { Name = "btnConfirm", Text = confirm ?? "确定(Enter)", Size = new Size(110, 34), TextAlign = ContentAlignment.MiddleCenter, _BackColor = Color.FromArgb(101, 133, 243), _BorderColor = Color.FromArgb(101, 133, 243), _Radius = 5, ForeColor = Color.White, Cursor = Cursors.Hand };
            btnConfirm.Click += (_o, _e) => Finish(DialogResult.OK);
            pnlButtons.Controls.Add(btnConfirm);
            if (!simple)
            {
                var btnCancel = new LabelEx { Name = "btnCancel", Text = cancel ?? "取消(Esc)", Size = new Size(110, 34), TextAlign = ContentAlignment.MiddleCenter, _BackColor = Color.White, _BorderColor = Color.FromArgb(228, 228, 228), _Border = 1, _Radius = 5, ForeColor = Color.FromArgb(51, 51, 51), Cursor = Cursors.Hand };
                btnCancel.Click += (_o, _e) => Finish(DialogResult.Cancel);
                pnlButtons.Controls.Add(btnCancel);
            }

            // Docking runs from the last control added to the first. The title, added last, is
            // docked to the top first; the buttons and then the tips stack up from the bottom; the
            // message, added first, fills what is left. Changing this order changes the layout.
            this.Controls.Add(lblMessage);
            this.Controls.Add(lblTips);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(lblTitle);

            if (off)
            {
                // Seconds become milliseconds, with a floor of 1 second: interval 3 gives 3000 ms,
                // and 0 or a negative value gives 1000 ms.
                timer = new Timer { Interval = Math.Max(1, interval) * 1000 };
                timer.Tick += (_o, _e) => Finish(DialogResult.OK);
                // The countdown starts when the box is shown, not when it is built, so time spent
                // before ShowDialog does not count.
                this.Shown += (_o, _e) => timer.Start();
            }
        }

        private void Finish(DialogResult result)
        {
            // Stopping first keeps a later Tick from calling Finish again on a form that is
            // already closing.
            timer?.Stop();
            this.DialogResult = result;
            this.Close();
        }

        /// <summary>
        /// Enter and Escape are caught here before the focused control sees them. Returning true
        /// marks them handled, and all other keys go on to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                Finish(DialogResult.OK);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Finish(DialogResult.Cancel);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer?.Dispose();
            base.Dispose(disposing);
        }
    }
}
