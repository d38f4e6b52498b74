using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 加载中
    /// A modal "please wait" box for a BackgroundWorker: it shows the text the worker reports as
    /// UserState and closes itself when the work is done.
    /// </summary>
    public class FrmLoading : FrmFrame
    {
        private readonly Label lblMessage;
        private readonly BackgroundWorker worker;

        public FrmLoading(BackgroundWorker bw)
        {
            worker = bw;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(240, 120);
            this.Radius = 10;
            lblMessage = new Label
            {
                Dock = DockStyle.Fill,
                Image = Properties.Resources.loadCircle,
                ImageAlign = ContentAlignment.TopCenter,
                Padding = new Padding(0, 20, 0, 20),
                TextAlign = ContentAlignment.BottomCenter,
                ForeColor = Color.FromArgb(221, 128, 0),
                Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel)
            };
            this.Controls.Add(lblMessage);
            bw.ProgressChanged += Worker_ProgressChanged;
            bw.RunWorkerCompleted += Worker_RunWorkerCompleted;
            // Work that ended before the box was shown closes it at once.
            this.Shown += (_o, _e) => { if (!bw.IsBusy) Close(); };
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
                lblMessage.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Work that reports failure as its result (success, message, level) leaves the message
        /// in the box, which closes on a click or after three seconds; otherwise it closes at once.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled && e.Result is Tuple<bool, string, int> result && !result.Item1 && !string.IsNullOrEmpty(result.Item2))
            {
                lblMessage.Image = null;
                lblMessage.TextAlign = ContentAlignment.MiddleCenter;
                lblMessage.Text = result.Item2;
                lblMessage.Click += (_o, _e) => Close();
                var timer = new Timer { Interval = 3000 };
                timer.Tick += (_o, _e) => { timer.Dispose(); Close(); };
                timer.Start();
                return;
            }
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                worker.ProgressChanged -= Worker_ProgressChanged;
                worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
            }
            base.Dispose(disposing);
        }
    }
}
