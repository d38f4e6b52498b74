/*
 * Message dialog built on the base Messages class. Before calling the base constructor it passes
 * the message, button captions, tips and the fixed "提示" title through ToLang, and it uses default
 * confirm and cancel captions when none are given. It applies the style in its constructor and
 * wires the same load, shown and closing language handlers as FrmBase.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Cyotek.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class Messages : System.Windows.Forms.Messages
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A null or empty confirm gives "确定(Enter)" and a null or empty cancel gives "取消(Esc)",
        /// each passed through ToLang; given captions are passed through ToLang too.
        /// </summary>
        public Messages(string message, bool simple = false, bool off = false, string confirm = null, string cancel = null, int interval = 1, string tips = "")
            : base(message.ToLang(), simple, off, String.IsNullOrEmpty(confirm) ? "确定(Enter)".ToLang() : confirm.ToLang(), String.IsNullOrEmpty(cancel) ? "取消(Esc)".ToLang() : cancel.ToLang(), interval, tips.ToLang(), "提示".ToLang())
        {
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBase_FormClosing);
            this.Load += new System.EventHandler(this.FrmBase_Load);
            this.Shown += new System.EventHandler(this.FrmBase_Shown);

            // The style is applied at construction, while translating the controls waits for the
            // Load event.
            StyleController.SetStyle(this);
        }

        private void FrmBase_Load(object sender, EventArgs e)
        {
            LangController.GetLang(this);
        }

        private void FrmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // As in FrmBase, closing reuses the Shown handler and triggers language-key collection
            // again.
            FrmBase_Shown(sender, e);
        }

        private void FrmBase_Shown(object sender, EventArgs e) // 窗体加载完成事件
        {
            if (!this.DesignMode)
            {
                LangController.SetLang();
            }
        }

        /// <summary>
        /// components is only assigned in InitializeComponent; while it is null, only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
