/*
 * Lets the user type one SQL statement and run it through DbMgrBLL, showing query results in a
 * grid. The constructor prefills the text box with a query, F5 or the button runs it, and Escape
 * closes the form. Statements starting with select go to GetDataTable and are bound to the grid;
 * insert, update and delete are confirmed, logged and sent to Execute; any other text is refused.
 * Each database call runs on a worker thread while a mask panel covers the form, and the first
 * message of the returned result, if any, is shown in a dialog.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmDbMgr : FrmBase
    {
        /// <summary>
        /// Nothing in this form assigns it, so it must be set from outside before the first
        /// statement is run.
        /// </summary>
        public IDbMgrBLL DbMgrBLL { get; set; }
        LabelEx UI04;
        TitleEx UI01;
        PanelEx UI02;
        TextBox UI0201;
        DataGridViewEx UI03;
        private IContainer components = null;

        public FrmDbMgr()
        {
            InitializeComponent();
            UI0201.Text = "select * from tb_shopsp";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5)
            {
                // The handler reads neither sender nor args, so passing null is enough.
                BtnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private async void BtnConfirm_Click(object sender, EventArgs e)
        {
            DataTable dt;
            // Trimming first means leading spaces or line breaks don't stop the prefix checks
            // below from matching.
            string sql = UI0201.Text.Trim();
            // The using block disposes the mask on every exit, including the early returns and a
            // caught exception.
            using (var mask = new MaskPanel(this))
            {
                try
                {
                    var br = new BaseResult();
                    if (string.IsNullOrEmpty(sql))
                    {
                        using (Messages m = new Messages("请输入SQL".ToLang(), true, true))
                        {
                            m.ShowDialog(this);
                            return;
                        }
                    }
                    // The prefix checks ignore case. Text matching none of them is not
                    // executed and the user is told so.
                    if (sql.StartsWith("select", StringComparison.OrdinalIgnoreCase))
                    {
                        // After the await the code resumes on the UI thread, so the grid can be
                        // updated directly.
                        br = await Task.Run(() =>
                        {
                            return DbMgrBLL.GetDataTable(sql);
                        });
                        if (br.Success && (dt = br.Data as DataTable) != null)
                        {
                            UI03.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                            // Clearing the source first makes the grid drop the previous result's
                            // columns before the new table is bound.
                            UI03.dgv.DataSource = null;
                            UI03.dgv.DataSource = dt;
                        }
                        else
                        {
                            // On failure, or when Data is not a DataTable, the grid is emptied so
                            // the old result is not left showing.
                            UI03.dgv.DataSource = null;
                        }
                    }
                    else if (sql.StartsWith("insert", StringComparison.OrdinalIgnoreCase) || sql.StartsWith("update", StringComparison.OrdinalIgnoreCase) || sql.StartsWith("delete", StringComparison.OrdinalIgnoreCase))
                    {
                        using (Messages m = new Messages("执行此操作前注意数据备份，是否继续操作？".ToLang(), false, false, "执行", "取消"))
                        {
                            // Cancelling returns before the statement is logged or executed.
                            if (m.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                        Log.Info("用户操作数据库=>" + sql);
                        br = await Task.Run(() =>
                        {
                            return DbMgrBLL.Execute(sql);
                        });
                    }
                    else
                    {
                        using (Messages m = new Messages("不支持的SQL语句".ToLang(), true, true))
                        {
                            m.ShowDialog(this);
                            return;
                        }
                    }
                    // FirstOrDefault gives null on an empty message list, and then no dialog is
                    // shown.
                    string msg = br.Message.FirstOrDefault();
                    if (!string.IsNullOrEmpty(msg))
                    {
                        using (Messages m = new Messages(msg, true, true))
                        {
                            m.ShowDialog(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is only logged; the user gets no dialog for it.
                    Log.Error(ex.Message ?? "");
                }
            }
        }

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
            this.UI04 = new LabelEx();
            this.UI01 = new TitleEx();
            this.UI02 = new PanelEx();
            this.UI0201 = new TextBox();
            this.UI03 = new DataGridViewEx();
            this.UI02.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI04
            // 
            this.UI04._BackColor = Color.FromArgb(101, 133, 243);
            this.UI04._Border = 0;
            this.UI04._BorderColor = Color.Transparent;
            this.UI04._Radius = 10;
            this.UI04.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.UI04.BackColor = Color.Transparent;
            this.UI04.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI04.ForeColor = Color.White;
            this.UI04.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI04.Location = new Point(690, 456);
            this.UI04.Name = "UI04";
            this.UI04.Size = new Size(100, 34);
            this.UI04.TabIndex = 0;
            this.UI04.Text = "查询/执行(F5)";
            this.UI04.TextAlign = ContentAlignment.MiddleCenter;
            this.UI04.Click += new EventHandler(this.BtnConfirm_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = Color.White;
            this.UI01.Dock = DockStyle.Top;
            this.UI01.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI01.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI01.Image = null;
            this.UI01.Location = new Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new Size(800, 40);
            this.UI01.TabIndex = 5;
            this.UI01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02._BackColor = Color.Transparent;
            this.UI02._Border = 1;
            this.UI02._BorderColor = Color.Gainsboro;
            this.UI02._Radius = 0;
            this.UI02.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI02.Location = new Point(10, 50);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new Padding(5);
            this.UI02.Size = new Size(780, 100);
            this.UI02.TabIndex = 0;
            // 
            // UI0201
            // 
            this.UI0201.BackColor = Color.White;
            this.UI0201.BorderStyle = BorderStyle.None;
            this.UI0201.Dock = DockStyle.Fill;
            this.UI0201.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI0201.Location = new Point(5, 5);
            this.UI0201.Multiline = true;
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new Size(770, 90);
            this.UI0201.TabIndex = 0;
            // 
            // UI03
            // 
            this.UI03.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.UI03.BackColor = Color.White;
            this.UI03.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI03.Location = new Point(10, 156);
            this.UI03.Name = "UI03";
            this.UI03.Size = new Size(780, 290);
            this.UI03.TabIndex = 6;
            this.UI03.Title = "未查询到数据~";
            // 
            // FrmDbMgr
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI04);
            this.MinimizeBox = false;
            this.Name = "FrmDbMgr";
            this.Text = "数据库操作";
            this.UI02.ResumeLayout(false);
            this.UI02.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
