/*
 * Lists goods from the local store (Tb_ShopspBLL), pulls in items from an external source through
 * an IDBAPIBLL that GetList creates by reflection from the DBTYPE ini value, binds them to the
 * grid, and passes ticked weighed items to the send, label and export actions. Shown runs a fixed
 * startup sequence and then leaves several endless background loops running: MQTT queue draining,
 * refresh-queue draining, a daily cleanup, and an auto pass that syncs labels and sends to scales
 * on a timer. Background code reaches controls only through Invoke. The fields messageCount, pause
 * and labelSyncRunning are shared between the UI thread and these loops. ShowMessage writes to the
 * message panel, and BtnExit_Click and the btnNormal handler switch that panel between its full
 * size and a small counter badge, storing the choice in REMEMBER/MSGMIN.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.DBAPI.IBLL;
using MiniExcelLibs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Extension;
using System.Windows.Forms.Utility;

namespace JalriMex.CcTool.UI
{
    public partial class FrmGoodsManager : FrmBase
    {
        /// <summary>
        /// Shown, the loops and the handlers call these services without null checks, so all five
        /// must be assigned before the form is shown.
        /// </summary>
        public ISendBLL SendBLL { get; set; }

        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public ISocketBLL SocketBLL { get; set; }

        public IDbUpdateBLL DbUpdateBLL { get; set; }

        public IMQTTBLL MQTTBLL { get; set; }

        public FrmGoodsManager()
        {
            InitializeComponent();
            // Copies only cell values, without header text, and single cell selection lets the
            // user copy individual cells.
            dgv1.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dgv1.dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Under CYVIBEX this button opens the connection config (see BtnDbConfig_Click), so
            // its caption is changed here.
            if (PUtil.TYPE == PTYPE.CYVIBEX)
            {
                btnDbConfig.Text = "连接配置";
            }
        }

        private void FrmGoodsManager_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The loop ticks about once a second and calls DeleteAsyncData whenever count is a
        /// multiple of 86400 (60*60*24). The call therefore runs on the first tick and then roughly
        /// every 24 hours of ticks, drifting by however long each call takes.
        /// </summary>
        private void RunDailyCleanup()
        {
            Task.Run(() =>
            {
                long count = 0;
                while (true)
                {
                    try
                    {
                        if (count >= long.MaxValue)
                        {
                            count = 0;
                        }
                        if (count % (60 * 60 * 24) == 0)
                        {
                            SendBLL.DeleteAsyncData();
                        }
                    }
                    catch (Exception ex)
                    {
                        // After a failure the catch sets count to 0 and finally raises it to 1, so
                        // the next cleanup waits another full 86400 ticks rather than retrying on
                        // the next tick.
                        count = 0;
                        Log.Info($"多线程异常=>{ex.Message}");
                    }
                    finally
                    {
                        Thread.Sleep(1000);
                        count++;
                    }
                }
            });
        }

        /// <summary>
        /// Shrinks the message panel to the round counter badge. MSGMIN=1 is saved so Shown
        /// minimises it again on the next start, and Shown calls this handler directly with null
        /// arguments.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            ini.SetValue("REMEMBER", "MSGMIN", "1");
            // The badge counts messages from this point on. ShowMessage increments the same field
            // from pool threads.
            messageCount = 0;
            btnNormal.Text = $"{messageCount}";
            btnMessage.Size = btnNormal.Size;
            // Keeps a 10 px gap on the right. For example, PNLMain width 1366 minus badge width 80
            // minus 10 gives Left 1276, and the bottom edge aligns with PNLMain.
            btnMessage.Left = PNLMain.Width - btnMessage.Width - 10;
            btnMessage.Top = PNLMain.Height - btnMessage.Height;
            btnNormal.Visible = true;
        }

        /// <summary>
        /// Startup order: MQTT draining and the database update come first. The config check may
        /// open a dialog. Binding an empty list creates the grid columns before any load.
        /// RunAutoLoop starts only after the first LoadData.
        /// </summary>
        private async void FrmGoodsManager_Shown(object sender, EventArgs e)
        {
            // This only starts a background loop and returns at once. Messages queued before the
            // first load are still shown and batched.
            DrainMqttQueue();
            DbUpdateBLL.Update();
            await InitConfig();
            BindData(new List<Tb_Shopsp>());
            // These lines move legacy values from the Product section to ESLSETTING. Each
            // non-empty value is copied and its source key is then set to null, so on later starts
            // the copy is skipped.
            string username = ini.GetValue("Product", "EslUserName");
            string pwd = ini.GetValue("Product", "EslPwd");
            string appid = ini.GetValue("Product", "AppID");
            string secret = ini.GetValue("Product", "AppSecret");
            string shop = ini.GetValue("Product", "EslShop");
            if (!string.IsNullOrEmpty(username))
            {
                ini.SetValue("ESLSETTING", "USERCODE", username);
                ini.SetValue("Product", "EslUserName", null);
            }
            if (!string.IsNullOrEmpty(pwd))
            {
                // Only the MD5 digest of the password is written to ESLSETTING, and the plain
                // value is removed from Product.
                ini.SetValue("ESLSETTING", "PASSWORD", pwd.MD5Encrypt());
                ini.SetValue("Product", "EslPwd", null);
            }
            if (!string.IsNullOrEmpty(shop))
            {
                ini.SetValue("ESLSETTING", "STORESCODE", shop);
                ini.SetValue("Product", "EslShop", null);
            }
            if (!string.IsNullOrEmpty(appid))
            {
                ini.SetValue("ESLSETTING", "APPID", appid);
                ini.SetValue("Product", "AppID", null);
            }
            if (!string.IsNullOrEmpty(secret))
            {
                ini.SetValue("ESLSETTING", "APPSECRET", secret);
                ini.SetValue("Product", "AppSecret", null);
            }
            DrainRefreshQueue();
            RunDailyCleanup();
            // LoadSocket runs off the UI thread, and the REMEMBER/OFFTCP setting can turn the
            // listener off.
            LoadSocket();
            await LoadData();
            RunAutoLoop();
            if (ini.GetValue("ESLSETTING", "MQTT") == "1")
            {
                MQTTBLL.Connect();
            }

            // The close button is looked up by name among lblTitle's direct children only. If it
            // is not found, none of the minimise and restore wiring is attached.
            if (lblTitle.Controls.Find("btnExit", false).FirstOrDefault() is Control btn)
            {
                if (ini.GetValue("REMEMBER", "MSGMIN") == "1")
                {
                    BtnExit_Click(null, null);
                }
                if (lblTitle.Controls.Find("txtTitle", false).FirstOrDefault() is Control lbl)
                {
                    lbl.Text = "消息";
                    lbl.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                    lbl.Padding = new Padding(0);
                }
                btnMessage.Tag = btnMessage.Location;
                // Restores the designer layout. With PNLMain at 1366x662, Left = 1366-460-10 = 896
                // and Top = 662-160 = 502, which matches the designer location.
                btnNormal.Click += (_o, _e) => {
                    ini.SetValue("REMEMBER", "MSGMIN", "0");
                    btnMessage.Size = new Size(460, 160);
                    btnMessage.Left = PNLMain.Width - btnMessage.Width - 10;
                    btnMessage.Top = PNLMain.Height - btnMessage.Height;
                    btnNormal.Visible = false;
                };
                btn.Click += BtnExit_Click;
            }
        }

        /// <summary>
        /// Polls every 100 ms. count holds the number of consecutive empty polls and is reset
        /// whenever a message arrives. Dequeued messages are shown and collected in modelsAll. The
        /// batch goes to MQTTBLL.UpdateItems only after about 10 s with no new messages, so a
        /// steady stream of messages delays the write.
        /// </summary>
        private void DrainMqttQueue()
        {
            _ = Task.Run(() =>
            {
                int count = 0;
                List<MqttMsg> modelsAll = new List<MqttMsg>();
                while (true)
                {
                    try
                    {
                        // Only the count taken at this moment is dequeued. Messages that arrive
                        // during the loop wait for the next poll.
                        var _c = QueueUtil.mqttMsgs.Count;
                        if (_c > 0)
                        {
                            count = 0;
                            for (int i = 0; i < _c; i++)
                            {
                                QueueUtil.mqttMsgs.TryDequeue(out MqttMsg model);
                                modelsAll.Add(model);
                                // Invoke blocks this worker until the UI thread has queued the
                                // message. The null-conditional operators let an empty dequeue
                                // format as blank fields.
                                Invoke(new Action(() => {
                                    ShowMessage($"MQTT修改商品=>品名:{model?.mc},零售价:{model?.dj_ls.Digit(2)},促销价:{model?.dj_cx.Digit(2)},促销时间:{model?.cx_start}~{model?.cx_end}");
                                }));
                            }
                        }
                        else
                        {
                            count++;
                        }
                        // Example: 100 empty polls in a row bring count to 100, which triggers the
                        // flush and resets count to 0.
                        if (count % 100 == 0 && count > 0)
                        {
                            count = 0;
                            if (modelsAll.Count > 0)
                            {
                                try
                                {
                                    if (modelsAll.Count <= 0)
                                    {
                                        break;
                                    }
                                    MQTTBLL.UpdateItems(modelsAll);
                                    modelsAll.Clear();
                                    Invoke(new Action(() => {
                                        // Re-runs the keyword search on the UI thread so the grid
                                        // shows the updated items.
                                        BtnKeyword_Click(null, null);
                                    }));
                                }
                                catch (Exception ex)
                                {
                                    Log.Error($"MQTT=>TryDequeue=>Exception=>{ex.Message}");
                                }
                                // The batch is cleared after both success and failure, so a failed
                                // batch is logged and not sent again.
                                modelsAll.Clear();
                            }
                        }
                    }
                    catch
                    {
                        count = 0;
                    }
                    finally
                    {
                        Thread.Sleep(100);
                    }
                }
            });
        }

        /// <summary>
        /// Polls every 10 ms. However many entries are waiting, they collapse into one LoadData,
        /// and the queued values themselves are ignored.
        /// </summary>
        private void DrainRefreshQueue()
        {
            _ = Task.Run(() =>
            {
                while (true)
                {
                    try
                    {
                        var _c = QueueUtil.QueueRefresh.Count;
                        if (_c > 0)
                        {
                            for (int i = 0; i < _c; i++)
                            {
                                QueueUtil.QueueRefresh.TryDequeue(out int _);
                            }
                            // The async lambda returns to Invoke at its first await. The worker
                            // therefore does not wait for the load, and a later signal can start
                            // another LoadData while one is still running.
                            Invoke(new MethodInvoker(async () => {
                                await LoadData();
                            }));
                        }
                    }
                    catch
                    {
                        continue;
                    }
                    finally
                    {
                        Thread.Sleep(10);
                    }
                }
            });
        }

        /// <summary>
        /// Clearing LASTWRITETIME makes the stored time fail to parse, which leaves it at
        /// DateTime.MinValue. A file-based source then always counts as changed, so every LoadData
        /// pulls from it again.
        /// </summary>
        private async Task LoadData()
        {
            ini.SetValue("PRODUCT", "LASTWRITETIME", null);
            MaskPanel mask = new MaskPanel(Main, 10, true, "正在刷新...");
            // GetList runs on the thread pool behind the mask. Its own Invoke of BtnKeyword_Click
            // can run on the UI thread during this await.
            List<Tb_Shopsp> list = await Task.Run(() => GetList());
            mask?.Dispose();
            BindData(list);
        }

        private void LoadSocket()
        {
            Task.Run(() =>
            {
                if (ini.GetValue("REMEMBER", "OFFTCP") != "1")
                {
                    SocketBLL.ListenSocket();
                }
            });
        }

        /// <summary>
        /// Always returns the local store's rows sorted by barcode, after an optional pull. CODE
        /// "EMPTY" returns the local rows only. TEXT, FILE and EXCEL sources pull only when the
        /// DATABASE file exists and is newer than LASTWRITETIME. Any other non-empty CODE skips the
        /// time check and pulls on every call. A missing DBTYPE, or one that does not resolve to an
        /// IDBAPIBLL, also returns the local rows.
        /// </summary>
        private List<Tb_Shopsp> GetList()
        {
            List<Tb_Shopsp> result = Tb_ShopspBLL.GetList(null);
            string path = ini.GetValue("PRODUCT", "CODE");
            if (path == "EMPTY")
            {
                return result;
            }
            try
            {
                bool isOk = false;
                string databse = ini.GetValue("PRODUCT", "DATABASE");
                if (!string.IsNullOrEmpty(path))
                {
                    if (path.ToUpper() == DBAPI.Model.Enums.DBTYPE.TEXT.ToString().ToUpper()
                        || path.ToUpper() == DBAPI.Model.Enums.DBTYPE.FILE.ToString().ToUpper()
                        || path.ToUpper() == DBAPI.Model.Enums.DBTYPE.EXCEL.ToString().ToUpper())
                    {
                        if (path.ToUpper() != "EMPTY")
                        {
                            if (!File.Exists(databse))
                            {
                                return result;
                            }
                            FileInfo info = new FileInfo(databse);
                            _ = DateTime.TryParse(ini.GetValue("PRODUCT", "LASTWRITETIME"), out DateTime _oldTime);
                            // Formatting and parsing again cuts the file time to whole seconds,
                            // matching the stored format. For example, a file written at
                            // 10:15:30.750 compares as 10:15:30, which equals a stored 10:15:30
                            // and is not newer.
                            _ = DateTime.TryParse(info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), out DateTime _newTime);
                            if (_newTime <= _oldTime)
                            {
                                return result;
                            }
                            // When the stored value is this exact string, it parses as 1900 and
                            // every newer file passes the check. The time is then never advanced
                            // and isOk stays false, so the pull repeats on every call.
                            if (ini.GetValue("PRODUCT", "LASTWRITETIME") != "1900-01-01 00:00:00")
                            {
                                ini.SetValue("PRODUCT", "LASTWRITETIME", info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                isOk = true;
                            }
                        }
                    }
                }
                string dbtype = ini.GetValue("PRODUCT", "DBTYPE");
                if (string.IsNullOrEmpty(dbtype))
                {
                    return result;
                }
                if (System.Windows.Forms.Utility.ReflectUtil.Create<IDBAPIBLL>(dbtype, null, null) is not IDBAPIBLL dBAPIBLL)
                {
                    return result;
                }
                // The barcodes of items with flag_czfs 0 (shown as normal items) are joined and
                // written to PRODUCT/BMS before the pull. For example, A1 and B2 become ";A1;B2",
                // and removing the first character gives "A1;B2". The separator is a comma when
                // CODE is CYSHYJ.
                var _list1 = result.Where(t => t.flag_czfs == 0);
                string sep = path == "CYSHYJ" ? "," : ";";
                StringBuilder stringBuilder = new StringBuilder();
                foreach (var item in _list1)
                {
                    stringBuilder.Append($"{sep}{item.barcode}");
                }
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Remove(0, 1);
                }
                ini.SetValue("PRODUCT", "SPTYPE", "");
                ini.SetValue("PRODUCT", "BMS", stringBuilder.ToString());
                ini.SetValue("PRODUCT", "READTYPE", "1");

                var resultDBAPIBLL = dBAPIBLL.GetList();
                // Data may come back as DBAPI items, which are mapped to Tb_Shopsp here, or
                // already as Tb_Shopsp.
                if (resultDBAPIBLL.Data is List<DBAPI.Model.Items> _list)
                {
                    resultDBAPIBLL.Data = _list.Mapper<Tb_Shopsp, DBAPI.Model.Items>();
                }
                if (resultDBAPIBLL.Data is List<Tb_Shopsp> models)
                {
                    int xh = 0;
                    foreach (var item in models)
                    {
                        xh++;
                        item.xh = xh;
                        // Price fallback: a dj_tj or dj_yj that is zero or negative takes dj_ls.
                        // For example, dj_ls 12.5 with dj_tj 0 gives dj_tj 12.5.
                        if (item.dj_tj <= 0)
                        {
                            item.dj_tj = item.dj_ls;
                        }
                        if (item.dj_yj <= 0)
                        {
                            item.dj_yj = item.dj_ls;
                        }
                    }
                    // The second argument is true unless UPDATE_SP_DJ is exactly "0", so a missing
                    // key counts as true.
                    Tb_ShopspBLL.AddRang(models, ini.GetValue("PRODUCT", "UPDATE_SP_DJ") != "0", false);
                    result = Tb_ShopspBLL.GetList(null);
                    // isOk is set only when the file time advanced. Invoke blocks this thread
                    // while BtnKeyword_Click calls GetList again on the UI thread. By then
                    // LASTWRITETIME already holds the new time, so that nested call returns the
                    // local rows without pulling.
                    if (isOk)
                    {
                        Invoke(new Action(() => {
                            BtnKeyword_Click(null, null);
                        }));
                    }
                }
                // An unsuccessful pull is handled even after any Data above: BatchDelete is called
                // with null and the rows are re-read.
                if (!resultDBAPIBLL.Success)
                {
                    Tb_ShopspBLL.BatchDelete(null);
                    result = Tb_ShopspBLL.GetList(null);
                }
            }
            catch(Exception ex)
            {
                string _ = ex.Message;
            }
            // With the default string comparer, rows with a null barcode sort first.
            result = result.OrderBy(t => t.barcode).ToList();
            return result;
        }

        /// <summary>
        /// Removes duplicates in place, then numbers and formats the rows and fills the grid. For
        /// each row i, later rows j are scanned from the end and removed if they share bm or
        /// barcode with row i, or if their own barcode or bm is empty, so the earlier row always
        /// wins. Example: A(bm1,bc9), B(bm2,bc9), C(bm3,"") leaves only A. Scanning j backwards
        /// keeps the indices still to visit valid after RemoveAt.
        /// </summary>
        private void BindData(List<Tb_Shopsp> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                for (int j = list.Count - 1; j > i; j--)
                {
                    if (list[i].bm == list[j].bm || list[i].barcode == list[j].barcode
                        || string.IsNullOrEmpty(list[j].barcode)
                        || string.IsNullOrEmpty(list[j].bm))
                    {
                        list.RemoveAt(j);
                    }
                }
            }
            var xh = 0;
            foreach (var item in list)
            {
                xh++;
                // Rows are renumbered after duplicates are removed, so xh runs from 1 with no gaps
                // and replaces any numbering GetList assigned.
                item.xh = xh;
                item.dj_yj = item.dj_yj.Digit(2);
                item.dj_hy = item.dj_hy.Digit(2);
                item.dj_ls = item.dj_ls.Digit(2);
                item.dj_ls_old = item.dj_ls_old.Digit(2);
                item.dj_tj = item.dj_tj.Digit(2);
                // Display text for the weighing mode: 1 is weighed, 2 is counted, and 0 or any
                // other value is normal.
                item.mc_czfs = item.flag_czfs == 1 ? "称重" : item.flag_czfs == 2 ? "计件" : "普通";
                // Every row is ticked. Actions that use ticked rows therefore act on all bound
                // rows unless the user unticks some.
                item.check = true;
            }
            dgv1.Fill(list, true, null, null, null, ",plu,tare,spzh,rj,dj_yj,");
            // Headers can be renamed only after Fill has created the columns. This is why Shown
            // binds an empty list before any data loads.
            dgv1.dgv.Columns["dj_tj"].HeaderText = "现售价";
            dgv1.dgv.Columns["dj_ls"].HeaderText = "零售价";
        }

        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            Log.Info("点击【刷新列表】");
            // With an EXCEL source, the FrmFile dialog must return OK before reloading. Cancelling
            // leaves the grid unchanged.
            if (ini.GetValue("PRODUCT", "CODE").ToUpper() == DBAPI.Model.Enums.DBTYPE.EXCEL.ToString())
            {
                using FrmFile frm = AutoFac.Resolve<FrmFile>();
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            await LoadData();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form runs the keyword search. The key is still passed to the
            // base class, so the search does not consume it.
            if (keyData == Keys.Return)
            {
                BtnKeyword_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnKeyword_Click(object sender, EventArgs e)
        {
            string key = txtKeyword.Value;
            // Filters a fresh GetList, which may pull from the source. mc, barcode and bm match
            // case-sensitively and zjm case-insensitively. An empty keyword matches every row
            // because Contains("") is true.
            List<Tb_Shopsp> list = GetList().Where(t => t.mc.Contains(key) || t.barcode.Contains(key) || t.bm.Contains(key) || t.zjm.ToLower().Contains(key.ToLower())).ToList();
            BindData(list);
        }

        private async void BtnSend_Click(object sender, EventArgs e)
        {
            Log.Info("点击【传电子秤】");
            // LoadData rebinds the grid and BindData ticks every row, so the ticked subset below
            // is the whole reloaded grid.
            await LoadData();
            if (dgv1.dgv.DataSource is not BindingList<Tb_Shopsp> model)
            {
                return;
            }
            if (model.Count <= 0)
            {
                using Messages message1 = new Messages("没有读取到数据", true, true, null, null, 1, "");
                message1.ShowDialog(ParentForm);
                return;
            }
            List<Tb_Shopsp> list = new List<Tb_Shopsp>(model);
            if (model.FirstOrDefault(t => t.check) != null)
            {
                list = new List<Tb_Shopsp>(model.Where(t => t.check).ToList());
            }
            // Only items with a nonzero flag_czfs (weighed or counted) go to the scale.
            list = list.Where(t => t.flag_czfs != 0).ToList();
            if (list.Count <= 0)
            {
                using Messages message1 = new Messages("未查询到称重商品", true, true, null, null, 1, "");
                message1.ShowDialog(ParentForm);
                return;
            }
            using FrmSend frm1 = AutoFac.Resolve<FrmSend>();
            // These FrmSend fields are set before ShowDialog so the dialog starts with the chosen
            // items.
            frm1._ccgj = true;
            frm1._list = list;
            frm1.ShowDialog(ParentForm);
        }

        private async void BtnSendPriceLabel_Click(object sender, EventArgs e)
        {
            Log.Info("点击【同步价签】");
            // pause keeps the auto pass from starting new work while the label dialog is open. It
            // is set back to false on both exits.
            pause = true;
            await LoadData();
            if (dgv1.dgv.DataSource is not BindingList<Tb_Shopsp> list1)
            {
                pause = false;
                return;
            }
            using (FrmAsync frm = AutoFac.Resolve<FrmAsync>())
            {
                frm.ShowDialog(ParentForm);
            }
            // After the dialog closes, MQTT connects or disconnects according to the possibly
            // changed setting. DisconnectAsync is not awaited.
            if (ini.GetValue("ESLSETTING", "MQTT") == "1")
            {
                MQTTBLL.Connect();
            }
            else if (ini.GetValue("ESLSETTING", "MQTT") != "1")
            {
                MQTTBLL.DisconnectAsync();
            }
            pause = false;
        }

        /// <summary>
        /// Counts messages shown since start or since the last minimise, and drives the badge text.
        /// </summary>
        private long messageCount;

        /// <summary>
        /// These two counters number the automatic label syncs and scale sends in the message text.
        /// </summary>
        private long autoSyncCount;

        private long autoSendCount;

        private bool pause;

        /// <summary>
        /// Resets the counters once and then calls RunAutoPass forever. Each pass ends with a 60 s
        /// sleep, so passes start at least a minute apart.
        /// </summary>
        private void RunAutoLoop()
        {
            _ = Task.Run(() =>
            {
                messageCount = 0;
                autoSyncCount = 0;
                autoSendCount = 0;
                while (true)
                {
                    RunAutoPass();
                }
            });
        }

        private bool labelSyncRunning;

        /// <summary>
        /// When not paused and AUTOSENDLABEL or AUTOSEND is "1", a pass loads the goods and stops
        /// early if there are none. It then runs SendBLL.Async and/or SendBLL.Send, reports each
        /// result, and sleeps. Every exit, including that early return, still sleeps 60 s in
        /// finally.
        /// </summary>
        private void RunAutoPass()
        {
            try
            {
                if (messageCount > long.MaxValue)
                {
                    messageCount = 0;
                }
                if (autoSyncCount > long.MaxValue)
                {
                    autoSyncCount = 0;
                }
                if (autoSendCount > long.MaxValue)
                {
                    autoSendCount = 0;
                }
                if (!pause)
                {
                    if (ini.GetValue("PRODUCT", "AUTOSENDLABEL") == "1"
                        || ini.GetValue("PRODUCT", "AUTOSEND") == "1")
                    {
                        List<Tb_Shopsp> list = GetList();
                        if (!list.Any())
                        {
                            return;
                        }
                        if (ini.GetValue("PRODUCT", "AUTOSENDLABEL") == "1")
                        {
                            // labelSyncRunning is set around SendBLL.Async and cleared in finally
                            // even when the call throws. Async failures are swallowed, and the
                            // send below still runs.
                            if (!labelSyncRunning)
                            {
                                try
                                {
                                    labelSyncRunning = true;
                                    var result = SendBLL.Async();
                                    autoSyncCount++;
                                    ShowMessage($"第{autoSyncCount}次自动同步：{result?.Message?.FirstOrDefault()}");
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    labelSyncRunning = false;
                                }
                            }
                        }
                        if (ini.GetValue("PRODUCT", "AUTOSEND") == "1")
                        {
                            // A failure in Send skips the AUTOSLEEP wait and is logged by the
                            // outer catch.
                            var result = SendBLL.Send();
                            autoSendCount++;
                            var str = $"第{autoSendCount}次自动传秤：{result?.Message?.FirstOrDefault()}";
                            Log.Info(str);
                            ShowMessage(str);
                        }
                        // The extra sleep is AUTOSLEEP minus one minute, because finally adds 60
                        // s. For example, 5 gives 4 min plus 60 s, or 5 min per pass. A value of
                        // 1, or a missing or non-numeric one, gives only the 60 s.
                        _ = int.TryParse(ini.GetValue("PRODUCT", "AUTOSLEEP"), out int _autoSleep);
                        if (_autoSleep > 1)
                        {
                            Thread.Sleep((_autoSleep - 1) * 1000 * 60);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info($"Exception=>{ex.Message}");
            }
            finally
            {
                Thread.Sleep(60 * 1000);
            }
        }

        /// <summary>
        /// The counter is raised on a pool thread, then the UI thread shows the panel in front and
        /// appends a timestamped line with milliseconds. Selecting at MaxLength puts the caret at
        /// the end so the box scrolls to the newest line.
        /// </summary>
        private void ShowMessage(string str)
        {
            _ = Task.Run(() =>
            {
                messageCount++;
                Invoke(new Action(() => {
                    btnMessage.Visible = true;
                    btnMessage.BringToFront();
                    richTextBox1.AppendText($"{DateTime.Now:yyyy-MM-dd HH:mm:ss fff} {str}{Environment.NewLine}");
                    richTextBox1.Select(richTextBox1.MaxLength, 0);
                    richTextBox1.ScrollToCaret();
                    // The badge is capped. For example, the 1000th message shows "999+".
                    if (messageCount > 999)
                    {
                        btnNormal.Text = $"999+";
                    }
                    else
                    {
                        btnNormal.Text = $"{messageCount}";
                    }
                }));
            });
        }

        /// <summary>
        /// Requires a bound goods list with at least one ticked row and a confirmed prompt. The
        /// ticked rows are deleted and the store re-read on a pool thread, and the result is bound
        /// directly without a pull.
        /// </summary>
        private async void BtnDelete_Click(object sender, EventArgs e)
        {
            Log.Info("点击【批量移除】");
            object list0 = dgv1.dgv.DataSource;
            if (list0 is not BindingList<Tb_Shopsp> list)
            {
                using Messages message = new Messages("请选择移除的数据", true, true, null, null, 1, "");
                message.ShowDialog(ParentForm);
                return;
            }
            if (list.FirstOrDefault(t => t.check) == null)
            {
                using Messages message = new Messages("请勾选移除项", true, true, null, null, 1, "");
                message.ShowDialog(ParentForm);
                return;
            }
            using (Messages confirm = new Messages("确定移除已选数据吗？", false, false, null, null, 1, ""))
            {
                if (confirm.ShowDialog(ParentForm) != DialogResult.OK)
                {
                    return;
                }
            }
            ini.SetValue("PRODUCT", "LASTWRITETIME", null);
            List<Tb_Shopsp> result = await Task.Run(() =>
            {
                // Only ticked rows are deleted, read from the same BindingList the grid shows.
                var _list = list.Where(t => t.check).ToList();
                Tb_ShopspBLL.BatchDelete(_list);
                return Tb_ShopspBLL.GetList(null);
            });
            string path = ini.GetValue("PRODUCT", "DATABASE");
            if (!string.IsNullOrEmpty(path))
            {
                FileInfo info = new FileInfo(path);
                // Setting LASTWRITETIME to the file's current time means the next GetList finds
                // the file not newer. The deleted items are then not pulled back from an unchanged
                // file.
                ini.SetValue("PRODUCT", "LASTWRITETIME", info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (result == null || result.Count <= 0)
            {
                // Both keys are cleared only when the store is empty after the delete.
                ini.SetValue("PRODUCT", "YUNPOS_CX_NLAST", null);
                ini.SetValue("PRODUCT", "YUNPOS_SP_NLAST", null);
            }
            BindData(result);
        }

        /// <summary>
        /// Under CYVIBEX this opens the connection config instead of the data dialog. Items handed
        /// back in Tag are merged straight away with the same price fallback as GetList; BindData
        /// numbers them.
        /// </summary>
        private async void BtnDbConfig_Click(object sender, EventArgs e)
        {
            Log.Info("点击【数据对接】");
            if (PUtil.TYPE == PTYPE.CYVIBEX)
            {
                RefreshConfig();
                await LoadData();
                return;
            }
            using DBAPI.UI.FrmMain frmSetting = new DBAPI.UI.FrmMain();
            if (frmSetting.ShowDialog(ParentForm) == DialogResult.OK)
            {
                // Items handed back in Tag are written straight to the store. Otherwise the code
                // below falls back to a full LoadData.
                ini.SetValue("PRODUCT", "LASTWRITETIME", null);
                if (frmSetting.Tag is List<DBAPI.Model.Items> _list)
                {
                    List<Tb_Shopsp> models = _list.Mapper<Tb_Shopsp, DBAPI.Model.Items>();
                    foreach (var item in models)
                    {
                        if (item.dj_tj <= 0)
                        {
                            item.dj_tj = item.dj_ls;
                        }
                        if (item.dj_yj <= 0)
                        {
                            item.dj_yj = item.dj_ls;
                        }
                    }
                    // Uses the same price-update flag as GetList: true unless UPDATE_SP_DJ is "0".
                    Tb_ShopspBLL.AddRang(models, ini.GetValue("PRODUCT", "UPDATE_SP_DJ") != "0", false);
                    List<Tb_Shopsp> result = Tb_ShopspBLL.GetList(null);
                    BindData(result);
                    return;
                }
                await LoadData();
            }
        }

        /// <summary>
        /// Opens the first-run config (init = true) when SERVER or USERNAME is empty. RefreshConfig
        /// acts only under CYVIBEX and only when the parent is FrmMain.
        /// </summary>
        private async Task InitConfig()
        {
            // Awaiting the short delay frees the UI thread, so the form can finish painting before
            // a modal config dialog may open.
            await Task.Run(() => {
                Thread.Sleep(100);
            });
            if (string.IsNullOrEmpty(ini.GetValue("PRODUCT", "SERVER")) || string.IsNullOrEmpty(ini.GetValue("PRODUCT", "USERNAME")))
            {
                RefreshConfig(true);
            }
        }

        /// <summary>
        /// After the modal FrmConfig closes, the parent FrmMain reloads its icon. This applies to
        /// both first-run and later calls.
        /// </summary>
        private void RefreshConfig(bool init = false)
        {
            if (PUtil.TYPE == PTYPE.CYVIBEX)
            {
                if (ParentForm is FrmMain frm)
                {
                    using (FrmConfig frm1 = AutoFac.Resolve<FrmConfig>())
                    {
                        frm1._init = init;
                        frm1.ShowDialog(frm);
                    }
                    frm.LoadIcon();
                }
            }
        }

        private async void BtnSelect_Click(object sender, EventArgs e)
        {
            Log.Info("点击【选择商品】");
            // BtnDbConfig_Click shows its dialog modally before its first await, so that dialog
            // closes before FrmOrdinaryGoods opens.
            if (string.IsNullOrEmpty(ini.GetValue("PRODUCT", "DBTYPE")))
            {
                BtnDbConfig_Click(sender, e);
            }
            // The goods picker is modal. LoadData after it rebinds the grid so changes made in the
            // dialog show up.
            using (FrmOrdinaryGoods frm = AutoFac.Resolve<FrmOrdinaryGoods>())
            {
                frm.ShowDialog(this);
            }
            await LoadData();
        }

        private void BtnFilter_Click(object sender, EventArgs e)
        {
            Log.Info("点击【高级查询】");
            using FrmFilter frm = AutoFac.Resolve<FrmFilter>();
            // FrmFilter hands back a filter string. The handler turns GetList's rows into a
            // DataTable, copies the rows matching DataTable.Select into a clone with the same
            // columns, converts them back, ticks them and binds them.
            frm.ReutrnModel += new FrmFilter.ValueHandle(sql =>
            {
                try
                {
                    List<Tb_Shopsp> l = GetList();
                    DataTable dat = l.ToDataTable();
                    foreach (Tb_Shopsp item in l)
                    {
                        item.check = true;
                    }
                    DataTable list = new DataTable();
                    list = dat.Clone();
                    // An expression that DataTable.Select cannot parse or evaluate throws here.
                    // The catch then shows the error text instead of binding.
                    foreach (DataRow row in dat.Select(sql))
                    {
                        list.Rows.Add(row.ItemArray);
                    }
                    List<Tb_Shopsp> l2 = list.ToList<Tb_Shopsp>();
                    foreach (Tb_Shopsp item in l2)
                    {
                        item.check = true;
                    }
                    BindData(l2);
                }
                catch (Exception ex)
                {
                    using Messages message1 = new Messages(ex.Message, true, false, null, null, 1, "");
                    message1.ShowDialog(this);
                }
            });
            frm.ShowDialog(ParentForm);
        }

        /// <summary>
        /// After the dialog closes, the grid is rebound from the local store only. No external pull
        /// is made, and the read runs synchronously under the mask.
        /// </summary>
        private void BtnFishing_Click(object sender, EventArgs e)
        {
            Log.Info("点击【上捞数据】");
            using (FrmFishing frm = AutoFac.Resolve<FrmFishing>())
            {
                frm.ShowDialog(ParentForm);
            }
            MaskPanel mask = new MaskPanel(Main, 10, true, null);
            List<Tb_Shopsp> result = Tb_ShopspBLL.GetList(null);
            mask?.Dispose();
            BindData(result);
        }

        /// <summary>
        /// Exports ticked rows when any are ticked, otherwise every bound row, and keeps only those
        /// with a nonzero flag_czfs. Unlike BtnSend_Click it does not reload, so the current grid,
        /// possibly filtered by a search, is what gets exported. Any exception is only logged.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info("点击【导出数据】");
                if (dgv1.dgv.DataSource is not BindingList<Tb_Shopsp> list)
                {
                    return;
                }
                if (list.Count <= 0)
                {
                    using Messages message = new Messages("没有读取到数据", true, true, null, null, 1, "");
                    message.ShowDialog(ParentForm);
                    return;
                }
                List<Tb_Shopsp> listExport = new List<Tb_Shopsp>(list);
                if (list.FirstOrDefault(t => t.check) != null)
                {
                    listExport = new List<Tb_Shopsp>(list.Where(t => t.check).ToList());
                }
                listExport = listExport.Where(t => t.flag_czfs != 0).ToList();
                if (listExport.Count <= 0)
                {
                    using Messages message = new Messages("未查询到称重商品", true, true, null, null, 1, "");
                    message.ShowDialog(ParentForm);
                    return;
                }
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = "Execl Files (*.xlsx)|*.xlsx",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    Title = "Export Excel File",
                    FileName = $"导出商品数据_{DateTime.Now:yyyyMMddHHmmss}",
                };
                if (sfd.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    List<Dictionary<string, object>> ls = JalriMex.CcTool.Utility.ReflectUtil.GetData<Tb_Shopsp>(listExport);
                    // Writes a header row to sheet "Sheet1" and overwrites an existing file.
                    // ExcelType.UNKNOWN lets MiniExcel pick the format from the file extension.
                    MiniExcel.SaveAs(sfd.FileName, ls, true, "Sheet1", ExcelType.UNKNOWN, null, true);
                    using Messages message = new Messages("导出成功", true, true, null, null, 1, "");
                    message.ShowDialog(ParentForm);
                }
            }
            catch(Exception ex)
            {
                Log.Info($"Exception=>{ex}");
            }
        }
    }
}
