using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace JalriMex.Tests.Settings
{
    /// <summary>
    /// Runs a window of the program on a thread of its own with a message loop, as the program shows
    /// it; the steps run once it is shown. Mono's own WinForms context (which each new control puts
    /// in place) posts to the first thread of the process that made a control, which may have ended
    /// or wait: the awaits of the window go back to its thread through the window itself.
    /// </summary>
    static class Window
    {
        public static void Run(Func<Form> make, Action<Form> shown, bool closesItself = false)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                // No control the window makes puts Mono's context in the place of this one.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                var form = make();
                SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                form.Shown += (o, e) =>
                {
                    try { shown(form); }
                    catch (Exception ex) { failure = ex; }
                    if (failure != null || !closesItself) form.Close();
                };
                // A window that is to close itself gets 20 s.
                var timer = new System.Windows.Forms.Timer { Interval = 20000 };
                timer.Tick += (o, e) => { failure = new TimeoutException(form.Text + " did not close"); form.Close(); };
                if (closesItself) timer.Start();
                Application.Run(form);
                timer.Dispose();
                WindowsFormsSynchronizationContext.AutoInstall = true;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>Confirms the next message box of this thread as the user's Enter would.</summary>
        public static void ConfirmNextMessage()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                var box = Application.OpenForms.OfType<System.Windows.Forms.Messages>().FirstOrDefault();
                if (box == null) return;
                timer.Dispose();
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        public static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        public static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);

        /// <summary>A shortcut key as the window's ProcessCmdKey gets it.</summary>
        public static void Key(Form form, Keys keys) => Call(form, "ProcessCmdKey", new Message(), keys);

        class FormContext : SynchronizationContext
        {
            readonly Control control;
            public FormContext(Control control) => this.control = control;
            public override void Post(SendOrPostCallback d, object state) => control.BeginInvoke(d, state);
        }
    }
}
