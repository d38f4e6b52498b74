using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace JalriMex.Tests
{
    /// <summary>
    /// Runs a test's windows on a UI thread of their own, as the program runs its windows on its main
    /// thread, and reaches what a click or a key would. Mono's WinForms context posts every await (of
    /// any thread) to one control, made on the first thread of the process that made a control, which
    /// may have ended since or not run its messages: while Run runs, it posts to a control of its thread.
    /// </summary>
    static class Ui
    {
        static readonly FieldInfo post = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);

        /// <summary>Runs work on a new UI thread and waits for it; a window it leaves open is closed.</summary>
        public static void Run(Action work, int seconds = 90)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                var open = Application.OpenForms.Cast<Form>().ToList();
                var control = new Control();
                _ = control.Handle;
                post?.SetValue(null, control);
                try { work(); }
                catch (Exception e) { error = e is TargetInvocationException t ? t.InnerException : e; }
                foreach (var form in Application.OpenForms.Cast<Form>().Except(open).ToList()) form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(seconds)), "the windows did not close");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Runs the window messages of this thread until done is true; false after the time.</summary>
        public static bool Until(Func<bool> done, int seconds = 30)
        {
            for (var end = DateTime.Now.AddSeconds(seconds); !done(); Thread.Sleep(20))
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
            }
            return true;
        }

        /// <summary>Waits for a task of a window, running the messages meanwhile.</summary>
        public static T Wait<T>(Task<T> task)
        {
            Assert.True(Until(() => task.IsCompleted), "the task did not end");
            return task.Result;
        }

        /// <summary>The texts of the message boxes that the last Confirm of this thread confirmed.</summary>
        [ThreadStatic] public static List<string> Said;

        /// <summary>
        /// From now on this thread's timer (it runs inside modal dialogs too) confirms each message
        /// box as the user's Enter would, and hands every other window to answer.
        /// </summary>
        public static void Confirm(Action<Form> answer = null)
        {
            var said = Said = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (o, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    if (form is System.Windows.Forms.Messages)
                    {
                        if (form.DialogResult == DialogResult.None) said.Add(form.Controls.Find("lblMessage", true)[0].Text);
                        form.DialogResult = DialogResult.OK;
                    }
                    else answer?.Invoke(form);
            };
            timer.Start();
        }

        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        /// <summary>A shortcut key as the window's ProcessCmdKey gets it.</summary>
        public static void Key(Form form, Keys keys) => Call(form, "ProcessCmdKey", new Message(), keys);
    }
}
