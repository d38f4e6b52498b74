using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.Tests.Templates
{
    /// <summary>
    /// Drives the program's forms on the test's thread: runs their messages, answers each message
    /// box the way a user confirms it, and reaches the members a click would run.
    /// </summary>
    static class Forms
    {
        static System.Windows.Forms.Timer answer;

        /// <summary>
        /// Runs the window messages until done is true. Meanwhile a timer (it runs inside modal
        /// dialogs too) confirms each message box and each new-template dialog as a user would.
        /// </summary>
        public static void Until(Func<bool> done, int seconds = 30)
        {
            if (answer == null)
            {
                answer = new System.Windows.Forms.Timer { Interval = 50 };
                answer.Tick += (_o, _e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                        if (form is System.Windows.Forms.Messages) form.DialogResult = DialogResult.OK;
                        else if (form is JalriMex.UI.FrmPriceLabelAdd && form.Visible) Call(form, "BtnConfirm_Click", null, null);
                };
                answer.Start();
            }
            for (var end = DateTime.Now.AddSeconds(seconds); !done(); Thread.Sleep(20))
            {
                if (DateTime.Now > end) throw new TimeoutException();
                Application.DoEvents();
            }
        }

        /// <summary>Waits for a task of the form, running the messages meanwhile.</summary>
        public static T Wait<T>(Task<T> task)
        {
            Until(() => task.IsCompleted);
            return task.Result;
        }

        public static object Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);

        public static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }
}
