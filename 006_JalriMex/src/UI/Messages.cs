/*
 * Wraps the base message dialog so its button labels, tip text and title pass through translation,
 * falling back to the translated 确定(Enter) and 取消(Esc) labels when confirm or cancel is null or
 * empty. Like FrmBase, it applies the shared style and queues a language save both when shown and
 * when closing.
 */
using JalriMex.LabelBuild.Utility;
using System;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class Messages : System.Windows.Forms.Messages
    {
        private System.ComponentModel.IContainer components = null;

        public Messages(string message, bool simple = false, bool off = false, string confirm = null, string cancel = null, int interval = 1, string tips = "") :
            base(message, simple, off, string.IsNullOrEmpty(confirm) ? "确定(Enter)".ToLang() : confirm.ToLang(), string.IsNullOrEmpty(cancel) ? "取消(Esc)".ToLang() : cancel.ToLang(), interval, tips.ToLang(), "提示".ToLang())
        {
            this.FormClosing += FrmBase_FormClosing;
            this.Shown += FrmBase_Shown;
            StyleController.SetStyle(this);
        }

        private void FrmBase_Shown(object sender, EventArgs e)
        {
            // Reuses the closing path on show, passing null arguments.
            FrmBase_FormClosing(sender, null);
        }

        private void FrmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Design-time instances skip the save.
            if (!DesignMode)
            {
                LangController.FormClosing(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "FrmMessages";
        }
    }
}
