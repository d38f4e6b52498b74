/*
 * Three date-range queries for item bills: new items, price-changed items and items with edited
 * details. Each one is started by its button or a Ctrl shortcut. A handler checks that its start
 * date is not after its end date, puts a MaskPanel over the form, and runs the query through
 * Tb_ShopspBLL on a worker thread. Results are passed out through ValueChanged as a
 * List<Tb_Shopsp_Print>. Tb_ShopspBLL and DataSyncBLL must be assigned before any query runs,
 * because the handlers dereference them on the worker thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI {
    
    public class FrmItemNew : JalriMex.UI.FrmBase {
        
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.Panel panel1;
        
        private System.Windows.Forms.DateTimeEx dateTimeEx1;
        
        private System.Windows.Forms.DateTimeEx dateTimeEx2;
        
        private System.Windows.Forms.LabelEx btnOK1;
        
        private System.Windows.Forms.Label lblLine1;
        
        private System.Windows.Forms.Label label2;
        
        private System.Windows.Forms.Panel panel2;
        
        private System.Windows.Forms.DateTimeEx dateTimeEx3;
        
        private System.Windows.Forms.DateTimeEx dateTimeEx4;
        
        private System.Windows.Forms.LabelEx btnOK2;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.Label lblLine2;
        
        private System.Windows.Forms.Panel panel3;
        
        private System.Windows.Forms.DateTimeEx dateTimeEx5;
        
        private System.Windows.Forms.DateTimeEx dateTimeEx6;
        
        private System.Windows.Forms.LabelEx btnOK3;
        
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Business object used by all three handlers; it is dereferenced inside Task.Run, so
        /// leaving it null fails on the worker thread.
        /// </summary>
        public JalriMex.IBLL.ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        /// <summary>
        /// 数据同步业务接口
        /// </summary>
        public JalriMex.IBLL.IDataSyncBLL DataSyncBLL { get; set; }
        
        /// <summary>
        /// Designer code gives every picker a fixed design-time value, so the constructor
        /// overwrites them after InitializeComponent runs.
        /// </summary>
        public FrmItemNew() {
            this.InitializeComponent();
            // The date is cut to "yyyy-MM-dd" and a fixed time is appended, so the start is
            // midnight today and the end (next line) is 23:59:59 today, covering the whole current
            // day.
            this.dateTimeEx1.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            this.dateTimeEx2.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            // The other two sections copy the first range, so all three start with the same
            // whole-day window.
            this.dateTimeEx3.Value = this.dateTimeEx1.Value;
            this.dateTimeEx4.Value = this.dateTimeEx2.Value;
            this.dateTimeEx5.Value = this.dateTimeEx1.Value;
            this.dateTimeEx6.Value = this.dateTimeEx2.Value;
        }
        
        private void FrmItemNew_Load(object sender, System.EventArgs e) {
            // Focuses the form on load so keystrokes, including the shortcuts handled in
            // ProcessCmdKey, are routed to it.
            this.Focus();
        }
        
        /// <summary>
        /// Runs before the focused control sees the key, so the shortcuts work whichever picker has
        /// focus; handled keys return true to stop further processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            if ((keyData == System.Windows.Forms.Keys.Escape)) {
                // Escape closes the hosting FrmItemImport only when this form is embedded in one;
                // otherwise the key is still swallowed and nothing closes.
                JalriMex.UI.FrmItemImport parent = (this.ParentForm as JalriMex.UI.FrmItemImport);
                if ((parent != null)) {
                    parent.Close();
                }
                return true;
            }
            if ((keyData == (System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control))) {
                // Sender and args are passed as null; none of the handlers read them.
                this.BtnOK1_Click(null, null);
                return true;
            }
            if ((keyData == (System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control))) {
                this.BtnOK2_Click(null, null);
                return true;
            }
            if ((keyData == (System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control))) {
                this.BtnOK3_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        /// <summary>
        /// Raised with the result list as the sender and null event args, so subscribers must cast
        /// sender to List&lt;Tb_Shopsp_Print&gt;.
        /// </summary>
        public event EventHandler ValueChanged;
        
        //商品改价
        private async void BtnOK2_Click(object sender, EventArgs e) {
            List<Tb_Shopsp_Print> list = null;
            Hashtable ht = null;
            var rq_b = dateTimeEx3.Value;
            var rq_e = dateTimeEx4.Value;
            if (rq_b > rq_e) {
                using (Messages m = new Messages("开始日期不能大于结束日期")) {
                    m.ShowDialog(this);
                }
                return;
            }
            // The mask is created once before the paging loop and disposed on every exit path:
            // each error return and the final line.
            MaskPanel mask = new MaskPanel(this, 30, true, "正在查询数据...".ToLang());
            List<Tb_Shopsp_Print> res = new List<Tb_Shopsp_Print>();
            // Zero-based page counter sent with each request; it also decides whether an empty
            // page counts as "no data" (only on page 0).
            int pageindex = 0;
            while (true) {
                // A new Hashtable is built on each pass because Hashtable.Add throws on a
                // duplicate key.
                ht = new Hashtable();
                var pagesize = 500;
                ht.Add("bill_type", "BTNSPGJ");
                ht.Add("rq_b", rq_b.ToString(dateTimeEx3.Format));
                ht.Add("rq_e", rq_e.ToString(dateTimeEx4.Format));
                ht.Add("pageindex", pageindex.ToString());
                ht.Add("pagesize", pagesize.ToString());
                // The query runs on the thread pool; after await the handler resumes on the UI
                // thread, so the dialogs and the event below run there.
                BaseResult br = await Task.Run(() => {
                    return Tb_ShopspBLL.GetItemBill(ht);
                });
                // On failure the first message is the error text, with a fallback when it is
                // empty.
                var msg = br.Message.FirstOrDefault();
                if (!br.Success) {
                    if (string.IsNullOrEmpty(msg)) {
                        msg = "未查询到数据";
                    }
                    mask.Dispose();
                    using (Messages m = new Messages(msg)) {
                        m.ShowDialog(this);
                    }
                    return;
                }
                if (br.Success && (list = br.Data as List<Tb_Shopsp_Print>) != null) {
                    // An empty later page is not an error; its empty list is added and the loop
                    // ends normally.
                    if (list.Count <= 0 && pageindex == 0) {
                        mask.Dispose();
                        using (Messages m = new Messages("未查询到数据")) {
                            m.ShowDialog(this);
                        }
                        return;
                    }
                    res.AddRange(list);
                    // On success the first message carries the total record count, which drives
                    // paging.
                    string msg2 = br.Message.FirstOrDefault();
                    if (!string.IsNullOrEmpty(msg2)) {
                        int pagetotal;
                        int.TryParse(msg2, out pagetotal);
                        // Ceiling division gives the page count, e.g. total 1234 with pagesize 500
                        // gives (1234+499)/500 = 3 pages, indexes 0 to 2. A missing or unparsable
                        // total gives 0 pages, so the loop stops after this page.
                        int pagecount = (pagetotal + pagesize - 1) / pagesize;
                        pageindex++;
                        if (pageindex < pagecount) {
                            continue;
                        }
                    }
                    // Fires once with the rows of all pages gathered together, not once per page.
                    if (ValueChanged != null) {
                        ValueChanged(res, null);
                    }
                }
                // Also reached when Data is not a List<Tb_Shopsp_Print>; in that case no event is
                // raised and the mask is simply removed.
                break;
            }
            mask.Dispose();
        }

        /// <summary>
        /// 引入新品
        /// </summary>
        private async void BtnOK1_Click(object sender, EventArgs e) {
            List<Tb_Shopsp_Print> list = null;
            Hashtable ht = new Hashtable();
            var rq_b = dateTimeEx1.Value;
            var rq_e = dateTimeEx2.Value;
            if (rq_b > rq_e) {
                using (Messages m = new Messages("开始日期不能大于结束日期")) {
                    m.ShowDialog(this);
                }
                return;
            }
            // Single request with no paging fields, so the whole range comes back in one result.
            ht.Add("bill_type", "BTNDRXP");
            ht.Add("rq_b", rq_b.ToString(dateTimeEx1.Format));
            ht.Add("rq_e", rq_e.ToString(dateTimeEx2.Format));
            MaskPanel mask = new MaskPanel(this, 30, true, "正在查询数据...".ToLang());
            BaseResult br = await Task.Run(() => {
                // In CYVIBEX mode, messages from a successful query are cleared, so no dialog shows
                // below. Otherwise DataSyncBLL.Get runs first, on the same worker thread, before
                // the bill query.
                if (PUtil.TYPE == PTYPE.CYVIBEX) {
                    BaseResult b = Tb_ShopspBLL.GetItemData(ht);
                    if (b.Success) {
                        b.Message.Clear();
                    }
                    return b;
                } else {
                    DataSyncBLL.Get(null);
                    return Tb_ShopspBLL.GetItemBill(ht);
                }
            });
            // The mask is removed before any dialog, so the message box is not hidden behind it.
            mask.Dispose();
            // The first message is shown whether or not the query succeeded. A successful query
            // can still show one here, unless the CYVIBEX branch cleared it.
            if (br.Message.Count > 0) {
                string msg = br.Message.FirstOrDefault();
                if (!string.IsNullOrEmpty(msg)) {
                    using (Messages m = new Messages(br.Message.FirstOrDefault(), true, false)) {
                        m.ShowDialog(this);
                    }
                }
            }
            // A failed query, or one whose Data is not a list, stops after the message above with
            // no event.
            if (br.Success && (list = br.Data as List<Tb_Shopsp_Print>) != null) {
                // An empty list gets its own dialog and no event, so subscribers never receive an
                // empty list from this handler.
                if (!(list.Count > 0)) {
                    using (Messages m = new Messages("未查询到单据")) {
                        m.ShowDialog(this);
                    }
                    return;
                }
                if (ValueChanged != null) {
                    // The list is passed on exactly as returned, in one call.
                    ValueChanged(list, null);
                }
            }
        }
        /// <summary>
        /// 修改资料商品
        /// </summary>
        private async void BtnOK3_Click(object sender, EventArgs e) {
            List<Tb_Shopsp_Print> list = null;
            Hashtable ht = new Hashtable();
            var rq_b = dateTimeEx5.Value;
            var rq_e = dateTimeEx6.Value;
            if (rq_b > rq_e) {
                using (Messages m = new Messages("开始日期不能大于结束日期")) {
                    m.ShowDialog(this);
                }
                return;
            }
            // Same flow as the new-item handler, using the third date pair and its own bill type.
            ht.Add("bill_type", "BTNXGSP");
            ht.Add("rq_b", rq_b.ToString(dateTimeEx5.Format));
            ht.Add("rq_e", rq_e.ToString(dateTimeEx6.Format));
            MaskPanel mask = new MaskPanel(this, 30, true, "正在查询数据...".ToLang());
            // CYVIBEX uses GetItemData and clears its messages on success; other modes sync data
            // before querying bills, in that order on one worker thread.
            BaseResult br = await Task.Run(() => {
                if (PUtil.TYPE == PTYPE.CYVIBEX) {
                    BaseResult b = Tb_ShopspBLL.GetItemData(ht);
                    if (b.Success) {
                        b.Message.Clear();
                    }
                    return b;
                } else {
                    DataSyncBLL.Get(null);
                    return Tb_ShopspBLL.GetItemBill(ht);
                }
            });
            mask.Dispose();
            // Any non-empty first message is shown, as in the new-item handler.
            if (br.Message.Count > 0) {
                string msg = br.Message.FirstOrDefault();
                if (!string.IsNullOrEmpty(msg)) {
                    using (Messages m = new Messages(br.Message.FirstOrDefault(), true, false)) {
                        m.ShowDialog(this);
                    }
                }
            }
            if (br.Success && (list = br.Data as List<Tb_Shopsp_Print>) != null) {
                // An empty result is reported and no event is raised.
                if (!(list.Count > 0)) {
                    using (Messages m = new Messages("未查询到单据")) {
                        m.ShowDialog(this);
                    }
                    return;
                }
                if (ValueChanged != null) {
                    // Subscribers receive the list as the sender, the same contract as the other
                    // two handlers.
                    ValueChanged(list, null);
                }
            }
        }
        protected override void Dispose(bool disposing) {
            // Disposes the designer's component container when it exists, before the base form
            // disposes its controls.
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimeEx1 = new System.Windows.Forms.DateTimeEx();
            this.dateTimeEx2 = new System.Windows.Forms.DateTimeEx();
            this.btnOK1 = new System.Windows.Forms.LabelEx();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dateTimeEx3 = new System.Windows.Forms.DateTimeEx();
            this.dateTimeEx4 = new System.Windows.Forms.DateTimeEx();
            this.btnOK2 = new System.Windows.Forms.LabelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dateTimeEx5 = new System.Windows.Forms.DateTimeEx();
            this.dateTimeEx6 = new System.Windows.Forms.DateTimeEx();
            this.btnOK3 = new System.Windows.Forms.LabelEx();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(125, 50);
            this.label1.Name = "lblTips";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "引入新品";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.dateTimeEx1);
            this.panel1.Controls.Add(this.dateTimeEx2);
            this.panel1.Controls.Add(this.btnOK1);
            this.panel1.Location = new System.Drawing.Point(125, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 34);
            this.panel1.TabIndex = 1;
            // 
            // dateTimeEx1
            // 
            this.dateTimeEx1.BackColor = System.Drawing.Color.White;
            this.dateTimeEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateTimeEx1.Format = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeEx1.Location = new System.Drawing.Point(0, 0);
            this.dateTimeEx1.Name = "dateTimeEx1";
            this.dateTimeEx1.ReadOnly = true;
            this.dateTimeEx1.Size = new System.Drawing.Size(300, 34);
            this.dateTimeEx1.TabIndex = 0;
            this.dateTimeEx1.Title = "新品建立日期：";
            this.dateTimeEx1.TitleWidth = 116;
            this.dateTimeEx1.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // dateTimeEx2
            // 
            this.dateTimeEx2.BackColor = System.Drawing.Color.White;
            this.dateTimeEx2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateTimeEx2.Format = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeEx2.Location = new System.Drawing.Point(300, 0);
            this.dateTimeEx2.Name = "dateTimeEx2";
            this.dateTimeEx2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.dateTimeEx2.ReadOnly = true;
            this.dateTimeEx2.Size = new System.Drawing.Size(220, 34);
            this.dateTimeEx2.TabIndex = 1;
            this.dateTimeEx2.Title = "—";
            this.dateTimeEx2.TitleWidth = 25;
            this.dateTimeEx2.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // btnOK1
            // 
            this.btnOK1._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnOK1._Border = 0;
            this.btnOK1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnOK1._Radius = 10;
            this.btnOK1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK1.ForeColor = System.Drawing.Color.White;
            this.btnOK1.Location = new System.Drawing.Point(560, 0);
            this.btnOK1.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK1.Name = "btnOK1";
            this.btnOK1.Size = new System.Drawing.Size(90, 34);
            this.btnOK1.TabIndex = 2;
            this.btnOK1.Text = "确定(N)";
            this.btnOK1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK1.Click += new System.EventHandler(this.BtnOK1_Click);
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLine1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLine1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLine1.Location = new System.Drawing.Point(125, 162);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(650, 1);
            this.lblLine1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(125, 200);
            this.label2.Name = "lblRemark";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "引入改价商品";
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel2.Controls.Add(this.dateTimeEx3);
            this.panel2.Controls.Add(this.dateTimeEx4);
            this.panel2.Controls.Add(this.btnOK2);
            this.panel2.Location = new System.Drawing.Point(125, 240);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(650, 34);
            this.panel2.TabIndex = 3;
            // 
            // dateTimeEx3
            // 
            this.dateTimeEx3.BackColor = System.Drawing.Color.White;
            this.dateTimeEx3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateTimeEx3.Format = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeEx3.Location = new System.Drawing.Point(0, 0);
            this.dateTimeEx3.Name = "dateTimeEx3";
            this.dateTimeEx3.ReadOnly = true;
            this.dateTimeEx3.Size = new System.Drawing.Size(300, 34);
            this.dateTimeEx3.TabIndex = 0;
            this.dateTimeEx3.Title = "商品改价日期：";
            this.dateTimeEx3.TitleWidth = 116;
            this.dateTimeEx3.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // dateTimeEx4
            // 
            this.dateTimeEx4.BackColor = System.Drawing.Color.White;
            this.dateTimeEx4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateTimeEx4.Format = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeEx4.Location = new System.Drawing.Point(300, 0);
            this.dateTimeEx4.Name = "dateTimeEx4";
            this.dateTimeEx4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.dateTimeEx4.ReadOnly = true;
            this.dateTimeEx4.Size = new System.Drawing.Size(220, 34);
            this.dateTimeEx4.TabIndex = 1;
            this.dateTimeEx4.Title = "—";
            this.dateTimeEx4.TitleWidth = 25;
            this.dateTimeEx4.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // btnOK2
            // 
            this.btnOK2._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnOK2._Border = 0;
            this.btnOK2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnOK2._Radius = 10;
            this.btnOK2.BackColor = System.Drawing.Color.White;
            this.btnOK2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK2.ForeColor = System.Drawing.Color.White;
            this.btnOK2.Location = new System.Drawing.Point(560, 0);
            this.btnOK2.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK2.Name = "btnOK2";
            this.btnOK2.Size = new System.Drawing.Size(90, 34);
            this.btnOK2.TabIndex = 2;
            this.btnOK2.Text = "确定(G)";
            this.btnOK2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK2.Click += new System.EventHandler(this.BtnOK2_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(125, 340);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "引入修改资料商品";
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLine2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLine2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLine2.Location = new System.Drawing.Point(125, 308);
            this.lblLine2.Name = "label4";
            this.lblLine2.Size = new System.Drawing.Size(650, 1);
            this.lblLine2.TabIndex = 6;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel3.Controls.Add(this.dateTimeEx5);
            this.panel3.Controls.Add(this.dateTimeEx6);
            this.panel3.Controls.Add(this.btnOK3);
            this.panel3.Location = new System.Drawing.Point(125, 380);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(650, 34);
            this.panel3.TabIndex = 7;
            // 
            // dateTimeEx5
            // 
            this.dateTimeEx5.BackColor = System.Drawing.Color.White;
            this.dateTimeEx5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateTimeEx5.Format = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeEx5.Location = new System.Drawing.Point(0, 0);
            this.dateTimeEx5.Name = "dateTimeEx5";
            this.dateTimeEx5.ReadOnly = true;
            this.dateTimeEx5.Size = new System.Drawing.Size(300, 34);
            this.dateTimeEx5.TabIndex = 0;
            this.dateTimeEx5.Title = "修改商品资料日期：";
            this.dateTimeEx5.TitleWidth = 116;
            this.dateTimeEx5.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // dateTimeEx6
            // 
            this.dateTimeEx6.BackColor = System.Drawing.Color.White;
            this.dateTimeEx6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateTimeEx6.Format = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeEx6.Location = new System.Drawing.Point(300, 0);
            this.dateTimeEx6.Name = "dateTimeEx6";
            this.dateTimeEx6.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.dateTimeEx6.ReadOnly = true;
            this.dateTimeEx6.Size = new System.Drawing.Size(220, 34);
            this.dateTimeEx6.TabIndex = 1;
            this.dateTimeEx6.Title = "—";
            this.dateTimeEx6.TitleWidth = 25;
            this.dateTimeEx6.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // btnOK3
            // 
            this.btnOK3._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnOK3._Border = 0;
            this.btnOK3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnOK3._Radius = 10;
            this.btnOK3.BackColor = System.Drawing.Color.White;
            this.btnOK3.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK3.ForeColor = System.Drawing.Color.White;
            this.btnOK3.Location = new System.Drawing.Point(560, 0);
            this.btnOK3.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK3.Name = "btnOK3";
            this.btnOK3.Size = new System.Drawing.Size(90, 34);
            this.btnOK3.TabIndex = 2;
            this.btnOK3.Text = "确定(E)";
            this.btnOK3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK3.Click += new System.EventHandler(this.BtnOK3_Click);
            // 
            // FrmItemNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel3);
            this.DoubleBuffered = true;
            this.Name = "FrmItemNew";
            this.Text = "导入新品";
            this.Load += new System.EventHandler(this.FrmItemNew_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
