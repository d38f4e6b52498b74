/*
 * Shows the program's log files in a window. On load, the files in the logs directory are listed
 * newest first as clickable labels in a side panel. Clicking a label loads that file's text into a
 * read-only rich text box and scrolls to the end. Delete and Open find the current file by
 * searching the labels for a white ForeColor, so they rely on the highlight color set in
 * Menu_Click being white; Refresh uses the path kept in _FileName instead. Keyboard shortcuts call
 * the same click handlers, and Ctrl+F opens a reusable find window whose search requests step
 * through matches using a counter kept in this form.
 */
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmLogs : FrmBase
    {
        /// <summary>
        /// Win32 input call, used only by the find window's FormClosed handler.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint cButtons, uint dwExtraInfo);

        /// <summary>
        /// Full path of the file most recently passed to Menu_Click, and the only file Refresh
        /// re-reads; it stays empty until a label is selected.
        /// </summary>
        string _FileName = string.Empty;
        /// <summary>
        /// 查找功能
        /// </summary>
        FindTextUtil findText = new FindTextUtil();
        /// <summary>
        /// Kept across Ctrl+F presses and recreated only when null or disposed, so its event
        /// handlers are attached once per window instance.
        /// </summary>
        FrmFindText frm = null;
        /// <summary>
        /// Zero-based index of the next match passed to HighlightAndGoto.
        /// </summary>
        int occurrence = 0;
        /// <summary>
        /// Designer variable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Panel PNLBody;
        private System.Windows.Forms.FlowLayoutPanel flpMenus;
        private System.Windows.Forms.LabelEx btnCopy;
        private System.Windows.Forms.Panel PNLMenu;
        private System.Windows.Forms.LabelEx btnDelete;
        private System.Windows.Forms.LabelEx btnOpen;
        private System.Windows.Forms.LabelEx btnRefresh;
        private System.Windows.Forms.TitleEx titleEx1;
        private System.Windows.Forms.LabelEx btnPath;

        public FrmLogs()
        {
            InitializeComponent();
        }

        private void FrmLogs_Load(object sender, EventArgs e)
        {
            Log.Info("打开日志");
            // GetFiles returns only files directly in the logs directory, and sorting by
            // LastWriteTime descending puts the newest first.
            DirectoryInfo dir = new DirectoryInfo(DirUtil.LogsDir);
            FileInfo[] fileInfo = dir.GetFiles();
            var logs = fileInfo.OrderByDescending(t => t.LastWriteTime);
            foreach (FileInfo fi in logs)
            {
                // Files whose names are 11 characters or shorter get no label. The label shows the
                // first 10 characters, so "abcdefghij.log" (14 characters) is shown as
                // "abcdefghij".
                if (fi.Name.Length > 11)
                {
                    // Name holds the full path, and the delete, open and refresh handlers use it
                    // as the file to act on.
                    LabelEx label = new LabelEx()
                    {
                        Name = fi.FullName,
                        Text = fi.Name.Substring(0, 10),
                        Width = PNLMenu.Width,
                        Height = 36,
                        Font = new Font(Global.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(107, 107, 107),
                        _BackColor = Color.FromArgb(240, 240, 240),
                        BackColor = Color.Transparent,
                        _BorderColor = Color.Transparent,
                        _Radius = 10,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Margin = new Padding(0, 0, 0, 10),
                        Padding = new Padding(0, 10, 0, 10),
                        AutoEllipsis = true
                    };
                    label.Click += Menu_Click;
                    // Only the newest file is selected automatically. If that file's name is too
                    // short to get a label, nothing is selected on load.
                    if (fi == logs.First())
                    {
                        // Called before the label is added, so the search for a previously
                        // highlighted label does not find this one.
                        Menu_Click(label, null);
                    }
                    flpMenus.Controls.Add(label);
                }
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs before the focused control sees the key. Returning true consumes the shortcut,
        /// while Ctrl+F and all other keys still reach the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                BtnExit_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.R | Keys.Control))//Ctrl+R
            {
                BtnRefresh_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.D | Keys.Control))//Ctrl+D
            {
                BtnDelete_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.O | Keys.Control))//Ctrl+O
            {
                BtnOpen_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.P | Keys.Control))//Ctrl+P
            {
                BtnPath_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.C | Keys.Control))//Ctrl+C
            {
                BtnCopy_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.F | Keys.Control))//Ctrl+F
            {
                bool isNew = frm == null || frm.IsDisposed;
                if (isNew)
                {
                    frm = AutoFac.Resolve<FrmFindText>();
                }

                frm.TopMost = true;
                frm.StartPosition = FormStartPosition.Manual;
                // Places the find window near the top-right corner of the main panel, 10 pixels in
                // from the edge, measured from the form's outer position.
                frm.Left = this.Left + (PNLMain.Right - frm.Width - 10);
                frm.Top = this.Top + PNLMain.Top + 10;
                frm.Owner = this;
                // Any text selected in the log is filled in as the search term.
                string S = richTextBox1.SelectedText;
                frm.TextSearch = S;
                findText.richTextBox = richTextBox1;
                occurrence = 0;
                // Each search request jumps to the next match; the counter lives in this form
                // and restarts at zero only on a new Ctrl+F.
                if (isNew)
                {
                    // Attached only to a new window so repeated Ctrl+F presses do not add
                    // duplicate handlers. The sender's string form is used as the search text, and
                    // each request moves on to the next match.
                    frm.EventHandler += (_o, _e) =>
                    {
                        findText.HighlightAndGoto(_o.ToString(), occurrence);
                        occurrence += 1;
                    };
                    frm.FormClosed += (_o, _e) =>
                    {
                        mouse_event(2, 0, 0, 0, 0); //模拟鼠标左键按下
                    };
                }
                frm.Show();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        ///  菜单按钮的点击事件
        /// </summary>
        /// <param name="sender">在Form窗体里声明,sender代表什么?</param>
        /// <param name="e">在Form窗体里声明,e代表什么?</param>
        void Menu_Click(object sender, EventArgs e)
        {
            // A null sender, or one that is not a LabelEx, does nothing. This happens when Delete
            // finds no label left to select.
            LabelEx label = sender as LabelEx;
            if (label != null)
            {
                // Resets the previously highlighted label, found by its white ForeColor, back to
                // the gray default colors.
                var first = this.flpMenus.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                if (first != null)
                {
                    first.ForeColor = Color.FromArgb(107, 107, 107);
                    first._BackColor = Color.FromArgb(240, 240, 240);
                }
                label.ForeColor = UIConfig.GetColor.BtnFontColor;
                label._BackColor = UIConfig.GetColor.BtnBackColor;

                string content = string.Empty;
                _FileName = label.Name;
                // A missing file still becomes the current file but shows empty text.
                if (File.Exists(label.Name))
                {
                    content = TextUtil.ReadToFile(label.Name);
                }
                this.richTextBox1.Text = content;
                // Selecting at MaxLength moves the caret to the end of the text, so ScrollToCaret
                // shows the newest lines.
                richTextBox1.Select(richTextBox1.MaxLength, 0);
                richTextBox1.ScrollToCaret();
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // When no label has a white ForeColor, _name is null, File.Exists returns false, and
            // nothing happens.
            LabelEx label = this.flpMenus.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
            string _name = label?.Name;
            if (File.Exists(_name))
            {
                using (Messages msg = new Messages(("确定删除" + label?.Text + "日志？").ToLang()))
                {
                    if (msg.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            File.Delete(_name);
                            // The last remaining label is not removed, so it stays in the list
                            // pointing at the deleted file. Menu_Click then finds the file missing
                            // and shows empty text.
                            if (this.flpMenus.Controls.Count > 1)
                            {
                                this.flpMenus.Controls.Remove(label);
                            }
                            this.richTextBox1.Text = "";
                            // Selects whichever label is now first in the panel, which is the
                            // newest remaining file in load order.
                            var first = this.flpMenus.Controls.Find<LabelEx>(false).FirstOrDefault();
                            Menu_Click(first, null);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        private void BtnPath_Click(object sender, EventArgs e)
        {
            // Opens the logs directory through the shell.
            System.Diagnostics.Process.Start(DirUtil.LogsDir);
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            LabelEx label = this.flpMenus.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
            string _name = label?.Name;
            if (File.Exists(_name))
            {
                System.Diagnostics.Process.Start(_name);
            }
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            // Copies the selection, or the whole log when nothing is selected. When the log is
            // empty, nothing is copied and no message appears.
            string text = this.richTextBox1.SelectedText;
            if (string.IsNullOrEmpty(text))
            {
                text = this.richTextBox1.Text;
            }
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetDataObject(text);
                using (Messages msg = new Messages("已复制".ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                }
            }
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Re-reads only the current file. The file list is not rescanned, so log files created
            // after load do not appear.
            if (!string.IsNullOrEmpty(_FileName))
            {
                if (File.Exists(_FileName))
                {
                    string content = TextUtil.ReadToFile(_FileName);
                    this.richTextBox1.Text = content;
                    richTextBox1.Select(richTextBox1.MaxLength, 0);
                    richTextBox1.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Releases designer components when disposing, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PNLMain = new System.Windows.Forms.Panel();
            this.btnPath = new System.Windows.Forms.LabelEx();
            this.btnRefresh = new System.Windows.Forms.LabelEx();
            this.btnOpen = new System.Windows.Forms.LabelEx();
            this.PNLBody = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnDelete = new System.Windows.Forms.LabelEx();
            this.btnCopy = new System.Windows.Forms.LabelEx();
            this.PNLMenu = new System.Windows.Forms.Panel();
            this.flpMenus = new System.Windows.Forms.FlowLayoutPanel();
            this.btnExit = new System.Windows.Forms.Label();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.PNLMain.SuspendLayout();
            this.PNLBody.SuspendLayout();
            this.PNLMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNLMain
            // 
            this.PNLMain.BackColor = System.Drawing.Color.White;
            this.PNLMain.Controls.Add(this.btnPath);
            this.PNLMain.Controls.Add(this.btnRefresh);
            this.PNLMain.Controls.Add(this.btnOpen);
            this.PNLMain.Controls.Add(this.PNLBody);
            this.PNLMain.Controls.Add(this.btnDelete);
            this.PNLMain.Controls.Add(this.btnCopy);
            this.PNLMain.Controls.Add(this.PNLMenu);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point( 0, 40 );
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Size = new System.Drawing.Size( 900, 550 );
            this.PNLMain.TabIndex = 0;
            // 
            // btnPath
            // 
            this.btnPath._BackColor = System.Drawing.Color.White;
            this.btnPath._Border = 1;
            this.btnPath._BorderColor = System.Drawing.Color.FromArgb( 101, 133, 243 );
            this.btnPath._Radius = 10;
            this.btnPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPath.Font = new System.Drawing.Font( "微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.btnPath.ForeColor = System.Drawing.Color.FromArgb( 101, 133, 243 );
            this.btnPath.Location = new System.Drawing.Point( 460, 508 );
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size( 100, 34 );
            this.btnPath.TabIndex = 7;
            this.btnPath.Text = "打开目录(P)";
            this.btnPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPath.Click += new System.EventHandler( this.BtnPath_Click );
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.FromArgb( 101, 133, 243 );
            this.btnRefresh._Border = 0;
            this.btnRefresh._BorderColor = System.Drawing.Color.FromArgb( 101, 133, 243 );
            this.btnRefresh._Radius = 10;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font( "微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point( 790, 508 );
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size( 100, 34 );
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "刷新日志(R)";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new System.EventHandler( this.BtnRefresh_Click );
            // 
            // btnOpen
            // 
            this.btnOpen._BackColor = System.Drawing.Color.White;
            this.btnOpen._Border = 1;
            this.btnOpen._BorderColor = System.Drawing.Color.FromArgb( 101, 133, 243 );
            this.btnOpen._Radius = 10;
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Font = new System.Drawing.Font( "微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.btnOpen.ForeColor = System.Drawing.Color.FromArgb( 101, 133, 243 );
            this.btnOpen.Location = new System.Drawing.Point( 570, 508 );
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size( 100, 34 );
            this.btnOpen.TabIndex = 6;
            this.btnOpen.Text = "打开文件(O)";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpen.Click += new System.EventHandler( this.BtnOpen_Click );
            // 
            // PNLBody
            // 
            this.PNLBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNLBody.BackColor = System.Drawing.Color.LightGray;
            this.PNLBody.Controls.Add( this.richTextBox1 );
            this.PNLBody.Location = new System.Drawing.Point( 120, 10 );
            this.PNLBody.Name = "PNLBody";
            this.PNLBody.Padding = new System.Windows.Forms.Padding(1);
            this.PNLBody.Size = new System.Drawing.Size( 770, 488 );
            this.PNLBody.TabIndex = 4;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.DetectUrls = false;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font( "微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.richTextBox1.Location = new System.Drawing.Point( 1,1);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size( 768, 486 );
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.FromArgb( 239, 77, 125 );
            this.btnDelete._Border = 0;
            this.btnDelete._BorderColor = System.Drawing.Color.FromArgb( 239, 77, 125 );
            this.btnDelete._Radius = 10;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Font = new System.Drawing.Font( "微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point( 10, 508 );
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size( 100, 34 );
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除日志(D)";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler( this.BtnDelete_Click );
            // 
            // btnCopy
            // 
            this.btnCopy._BackColor = System.Drawing.Color.White;
            this.btnCopy._Border = 1;
            this.btnCopy._BorderColor = System.Drawing.Color.FromArgb( 101, 133, 243 );
            this.btnCopy._Radius = 10;
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Font = new System.Drawing.Font( "微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.btnCopy.ForeColor = System.Drawing.Color.FromArgb( 101, 133, 243 );
            this.btnCopy.Location = new System.Drawing.Point( 680, 508 );
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size( 100, 34 );
            this.btnCopy.TabIndex = 0;
            this.btnCopy.Text = "复制文本(C)";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCopy.Click += new System.EventHandler( this.BtnCopy_Click );
            // 
            // PNLMenu
            // 
            this.PNLMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.PNLMenu.Controls.Add( this.flpMenus );
            this.PNLMenu.Location = new System.Drawing.Point( 10, 10 );
            this.PNLMenu.Name = "PNLMenu";
            this.PNLMenu.Size = new System.Drawing.Size( 100, 488 );
            this.PNLMenu.TabIndex = 5;
            // 
            // flpMenus
            // 
            this.flpMenus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpMenus.AutoScroll = true;
            this.flpMenus.BackColor = System.Drawing.Color.Transparent;
            this.flpMenus.Location = new System.Drawing.Point( 0, 0 );
            this.flpMenus.Name = "flpMenus";
            this.flpMenus.Size = new System.Drawing.Size( 120, 488 );
            this.flpMenus.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font( "微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb( 51, 51, 51 );
            this.btnExit.Image = global::JalriMex.UI.Properties.Resources.btnExcel;
            this.btnExit.Location = new System.Drawing.Point( 840, 0 );
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size( 60, 60 );
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler( this.BtnExit_Click );
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.White;
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Font = new System.Drawing.Font( "微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
            this.titleEx1.ForeColor = System.Drawing.Color.FromArgb( 51, 51, 51 );
            this.titleEx1.Image = null;
            this.titleEx1.Location = new System.Drawing.Point( 0, 0 );
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size( 900, 40 );
            this.titleEx1.TabIndex = 1;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmLogs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size( 900, 590 );
            this.Controls.Add( this.PNLMain );
            this.Controls.Add( this.titleEx1 );
            this.Controls.Add( this.btnExit );
            this.MinimizeBox = false;
            this.Name = "FrmLogs";
            this.Text = "系统日志";
            this.Load += new System.EventHandler( this.FrmLogs_Load );
            this.PNLMain.ResumeLayout( false );
            this.PNLBody.ResumeLayout( false );
            this.PNLMenu.ResumeLayout( false );
            this.ResumeLayout( false );

        }
    }
}
