/*
 * Lets the user pick one of three date ranges, each defaulting to today from 00:00:00 to 23:59:59,
 * and fetch a list of Tb_Shopsp_Print rows for the bill type tied to that range ("BTNDRXP",
 * "BTNSPGJ" or "BTNXGSP"). Each query runs from a button or from its shortcut: Ctrl+N, Ctrl+G or
 * Ctrl+E. A query checks the range, covers the form with a MaskPanel while Tb_ShopspBLL runs, and
 * reports any message in a dialog. A non-empty result is passed on through ValueChanged.
 * Tb_ShopspBLL and DataSyncBLL are not assigned here, so they must be set before any query runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.DBAPI;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Dapper;

namespace JalriMex.UI
{
    public partial class FrmItemNew : FrmBase
    {
        /// <summary>
        /// Used by every query. The second button pages through it, and the other two call it
        /// either directly or after a data sync.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public IDataSyncBLL DataSyncBLL { get; set; }
        /// <summary>
        /// Raised with the result list as the sender and null event args, so listeners must cast
        /// sender to List&lt;Tb_Shopsp_Print&gt; to read the rows.
        /// </summary>
        public event EventHandler ValueChanged;
        public FrmItemNew()
        {
            InitializeComponent();
            // Formatting to a date only and appending a time truncates the current moment to
            // midnight, so 15:42 today becomes 00:00:00 today. This overwrites the fixed value set
            // in the designer.
            dateTimeEx1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            dateTimeEx2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            // All three ranges start from the same day span, taken from the first pair.
            dateTimeEx3.Value = dateTimeEx1.Value;
            dateTimeEx4.Value = dateTimeEx2.Value;
            dateTimeEx5.Value = dateTimeEx1.Value;
            dateTimeEx6.Value = dateTimeEx2.Value;
        }

        private void FrmItemNew_Load(object sender, EventArgs e)
        {
            this.Focus();
        }
        /// <summary>
        /// Runs before the focused child control sees the key. The handlers are called with null
        /// sender and args, which none of them reads, and each handled key returns true so it goes
        /// no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Only closes something when this form is hosted inside a FrmItemImport. Escape is
                // consumed either way.
                if (this.ParentForm is FrmItemImport frm)
                {
                    frm.Close();
                }
                return true;
            }
            else if (keyData == (Keys.N | Keys.Control))
            {
                BtnOK1_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.G | Keys.Control))
            {
                BtnOK2_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.E | Keys.Control))
            {
                BtnOK3_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Fetches rows page by page, 500 at a time, starting from page 0. After each successful
        /// page, the first Message entry is read as the total row count.
        /// </summary>
        private async void BtnOK2_Click(object sender, EventArgs e)
        {
            DateTime rq_b = dateTimeEx3.Value;
            DateTime rq_e = dateTimeEx4.Value;
            if (rq_b > rq_e)
            {
                using (Messages m = new Messages("开始日期不能大于结束日期".ToLang()))
                {
                    _ = m.ShowDialog(this);
                }
                return;
            }
            MaskPanel mask = new MaskPanel(this, 30, true, "正在查询数据".ToLang());
            List<Tb_Shopsp_Print> res = new List<Tb_Shopsp_Print>();
            int pageindex = 0;
            while (true)
            {
                Hashtable ht = new Hashtable();
                int pagesize = 500;
                ht.Add("bill_type", "BTNSPGJ");
                ht.Add("rq_b", rq_b.ToString(dateTimeEx3.Format));
                ht.Add("rq_e", rq_e.ToString(dateTimeEx4.Format));
                ht.Add("pageindex", pageindex.ToString());
                ht.Add("pagesize", pagesize.ToString());
                BaseResult br = await Tb_ShopspBLL.GetItemBill(ht);
                // Holds the error text on failure. On success, the same first entry carries the
                // page total.
                var msg = br.Message.FirstOrDefault();
                if (!br.Success)
                {
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = "未查询到数据";
                    }
                    mask.Dispose();
                    using (Messages m = new Messages(msg.ToLang()))
                    {
                        _ = m.ShowDialog(this);
                    }
                    return;
                }
                if (br.Success && br.Data is List<Tb_Shopsp_Print> list)
                {
                    // An empty first page means nothing matched. An empty later page just adds no
                    // rows.
                    if (list.Count <= 0 && pageindex == 0)
                    {
                        mask.Dispose();
                        using (Messages m = new Messages("未查询到数据".ToLang()))
                        {
                            _ = m.ShowDialog(this);
                        }
                        return;
                    }
                    res.AddRange(list);
                    if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                    {
                        // A failed parse leaves pagetotal at 0, so pagecount is 0 and the loop
                        // stops after the current page.
                        int.TryParse(br.Message.FirstOrDefault(), out int pagetotal);
                        // This is ceiling division: 1234 rows gives (1234 + 499) / 500 = 3 pages,
                        // so pages 0, 1 and 2 are requested.
                        int pagecount = (pagetotal + pagesize - 1) / pagesize;
                        pageindex++;
                        if (pageindex < pagecount)
                        {
                            continue;
                        }
                    }
                    // Fires once with all accumulated pages, after the last page or when no total
                    // was sent.
                    ValueChanged?.Invoke(res, null);
                }
                // Also reached when Data is not a list; in that case no event is raised and
                // nothing is shown.
                break;
            }
            mask.Dispose();
        }
        /// <summary>
        /// Runs one query on the thread pool, not in pages. The mask is removed before any dialog
        /// appears.
        /// </summary>
        private async void BtnOK1_Click(object sender, EventArgs e)
        {
            DateTime rq_b = dateTimeEx1.Value;
            DateTime rq_e = dateTimeEx2.Value;
            Hashtable ht = new Hashtable();
            if (rq_b > rq_e)
            {
                using (Messages m = new Messages("开始日期不能大于结束日期".ToLang()))
                {
                    _ = m.ShowDialog(this);
                }
                return;
            }
            ht.Add("bill_type", "BTNDRXP");
            ht.Add("rq_b", rq_b.ToString(dateTimeEx1.Format));
            ht.Add("rq_e", rq_e.ToString(dateTimeEx2.Format));
            MaskPanel mask = new MaskPanel(this, 30, true, "正在查询数据".ToLang());
            BaseResult br = await Task.Run(new Func<Task<BaseResult>>( async () =>
            {
                // For the CYVIBEX type, GetItemData is used and its messages are cleared on
                // success, so no dialog pops up. For any other type, DataSyncBLL.Get runs first,
                // then GetItemBill.
                if (PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    var res = await Tb_ShopspBLL.GetItemData(ht);//获取数据
                    if (res.Success)
                    {
                        res.Message.Clear();//商品查询下载走数据同步,提示不需要弹出
                    }
                    return res;
                }
                await DataSyncBLL.Get(null);
                return await Tb_ShopspBLL.GetItemBill(ht);//获取新品引入
            }));
            mask.Dispose();
            var msg = br.Message.FirstOrDefault();
            // Any remaining message is shown even on success, before the list is checked.
            if (!string.IsNullOrEmpty(msg))
            {
                using (Messages m = new Messages(br.Message.FirstOrDefault().ToLang(), true, false))
                {
                    _ = m.ShowDialog(this);
                }
            }
            // A non-list Data ends the call silently. An empty list gets its own dialog and raises
            // no event.
            if (br.Success && br.Data is List<Tb_Shopsp_Print> list)
            {
                if (list.Count <= 0)
                {
                    using (Messages m = new Messages("未查询到单据".ToLang()))
                    {
                        _ = m.ShowDialog(this);
                    }
                    return;
                }
                ValueChanged?.Invoke(list, null);
            }
        }

        /// <summary>
        /// Works the same way as BtnOK1_Click, but uses the third date range and bill type
        /// "BTNXGSP".
        /// </summary>
        private async void BtnOK3_Click(object sender, EventArgs e)
        {
            DateTime rq_b = dateTimeEx5.Value;
            DateTime rq_e = dateTimeEx6.Value;
            Hashtable ht = new Hashtable();
            if (rq_b > rq_e)
            {
                using (Messages m = new Messages("开始日期不能大于结束日期".ToLang()))
                {
                    _ = m.ShowDialog(this);
                }
                return;
            }
            ht.Add("bill_type", "BTNXGSP");
            ht.Add("rq_b", rq_b.ToString(dateTimeEx5.Format));
            ht.Add("rq_e", rq_e.ToString(dateTimeEx6.Format));
            MaskPanel mask = new MaskPanel(this, 30, true, "正在查询数据".ToLang());
            BaseResult br = await Task.Run(new Func<Task<BaseResult>>(async () =>
            {
                if (PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    var res = await Tb_ShopspBLL.GetItemData(ht);//获取数据
                    if (res.Success)
                    {
                        res.Message.Clear();//商品查询下载走数据同步,提示不需要弹出
                    }
                    return res;
                }
                await DataSyncBLL.Get(null);
                return await Tb_ShopspBLL.GetItemBill(ht);//获取商品资料修改
            }));
            mask.Dispose();
            var msg = br.Message.FirstOrDefault();
            if (!string.IsNullOrEmpty(msg))
            {
                using (Messages m = new Messages(br.Message.FirstOrDefault().ToLang(), true, false))
                {
                    _ = m.ShowDialog(this);
                }
            }
            if (br.Success && br.Data is List<Tb_Shopsp_Print> list)
            {
                if (list.Count <= 0)
                {
                    using (Messages m = new Messages("未查询到单据".ToLang()))
                    {
                        _ = m.ShowDialog(this);
                    }
                    return;
                }
                ValueChanged?.Invoke(list, null);
            }
        }
    }
}
