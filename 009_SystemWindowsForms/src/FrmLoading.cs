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

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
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
