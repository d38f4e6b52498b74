using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalriMex.Install.Core
{
    /// <summary>
    /// Runs work on a BackgroundWorker: the work gets a new T and the worker to report progress
    /// through; progress and the result come back on the control's UI thread.
    /// </summary>
    public static class ExtensionAsync
    {
        public static void DoWorkAsync<T>(Control control, Func<T, BackgroundWorker, T> work, Action<object> completed, Action<ProgressChangedEventArgs> progress) where T : new()
        {
            var bw = new BackgroundWorker { WorkerReportsProgress = true };
            bw.DoWork += (o, e) => e.Result = work(new T(), bw);
            bw.ProgressChanged += (o, e) => control.BeginInvoke(progress, e);
            bw.RunWorkerCompleted += (o, e) => control.BeginInvoke(completed, e.Result);
            bw.RunWorkerAsync();
        }
    }
}
