/*
 * Hosts the main window and routes pages into the `container` panel. The constructor maximizes the
 * window to the primary screen's working area, orders the title-bar labels, registers the form as
 * an application message filter and repositions labels whenever the logo resizes. FrmMain_Shown
 * starts a clock loop. For CHST it also sets up a tray icon and an MQTT connection. It picks the
 * menu layout by product class, starts resource and data syncing, and opens a start page by build
 * type. OpenMenu, Label_SelectClick and Label_CloseClick keep a row of NavMenu tabs in flpMenu,
 * with SetMemuStyle marking the selected one.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI.Controls;
using JalriMex.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.UIController;

namespace JalriMex.UI
{
    public partial class FrmMain : FrmBase, IMessageFilter
    {
        /// <summary>
        /// These services are not set in the constructor but are used from FrmMain_Shown onward:
        /// DataSyncBLL by both sync workers, Tb_ShopBLL by RefreshMain and MQTTBLL by the CHST tray
        /// setup, so they must be assigned before the form is shown.
        /// </summary>
        public IDataSyncBLL DataSyncBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public ITb_ResourceBLL Tb_ResourceBLL { get; set; }
        public IMQTTBLL MQTTBLL { get; set; }

        /// <summary>
        /// User info popup reused across clicks on UI02; LblVersion_Click resolves a new one only
        /// when this is null or disposed.
        /// </summary>
        private FrmUserInfo frm = null;

        /// <summary>
        /// Created only in FrmMain_Shown for CHST builds; FrmMain_FormClosing uses a null trayIcon
        /// to choose the exit confirmation instead of hiding to the tray.
        /// </summary>
        private NotifyIcon trayIcon;
        private ContextMenuStrip trayMenu;

        public FrmMain()
        {
            InitializeComponent();

            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Maximized;
            // Limiting maximized bounds to the working area keeps the maximized window off the
            // taskbar.
            this.MaximizedBounds = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;

            // Each BringToFront puts its label above the earlier ones, so UI02, brought forward
            // last, ends up on top.
            UI04.BringToFront();
            UI09.BringToFront();
            UI08.BringToFront();
            UI06.BringToFront();
            UI02.BringToFront();

            UI07.Image = new Bitmap(1, 1);
            // From here PreFilterMessage sees every message posted to this UI thread before it is
            // dispatched.
            Application.AddMessageFilter(this);
            this.MoveControl(UI09);

            // 价签管理系统显示信息标签
            UI10.Visible = Product.Type == LabelBuild.Model.Enums.PCLASS.ESL;
            UI07.Image = new Bitmap(1, 1);

            // logo变化，调整标题位置
            lblLogo.SizeChanged += (_o, _e) => {
                lblLogo.BringToFront();
                UI02.Visible = true;
                UI02.Left = lblLogo.Right;
                if (LangUtil.Lang == LabelBuild.Model.Enums.MultiLang.en_us)
                {
                    UI10.Left = UI09.Right;
                }
                else
                {
                    UI10.Left = UI02.Right + 5;
                }
            };
        }

        /// <summary>
        /// Only message 513 is acted on. The method always returns false, so no message is consumed
        /// and normal dispatch continues.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg == 513)
            {
                // Walks from the form down to the deepest control under the current cursor
                // position.
                Control activeControl = GetControl(this);
                // The names are tested against the deepest control under the cursor. A click on
                // btnMenu, btnIcon or within a control named FrmPopLabelScan leaves the popups alone; any
                // other click closes the scan popup and sends the menu and icon panels behind.
                if (activeControl != null && activeControl.Name != "btnMenu" && activeControl.Name != "btnIcon" && !IsInside(activeControl, "FrmPopLabelScan"))
                {
                    // Find with true searches every descendant of container, and FirstOrDefault
                    // takes the first match or null.
                    Control f1 = container.Controls.Find("FrmPopLabelScan", true).FirstOrDefault();
                    if (f1 != null)
                    {
                        FrmPopLabelScan frm = f1 as FrmPopLabelScan;
                        frm?.Close();
                    }

                    Control f2 = main.Controls.Find("FrmMenu", true).FirstOrDefault();
                    f2?.SendToBack();

                    Control f3 = container.Controls.Find("FrmIcons", true).FirstOrDefault();
                    f3?.SendToBack();
                }
            }
            return false;
        }

        /// <summary>
        /// Checks c itself and then each parent up the chain, returning true as soon as any of them
        /// has the given name.
        /// </summary>
        private static bool IsInside(Control c, string name)
        {
            for (; c != null; c = c.Parent)
            {
                if (c.Name == name) return true;
            }
            return false;
        }

        /// <summary>
        /// GetChildAtPoint only looks at direct children of C, so the method recurses with the
        /// child it finds until no child lies under the cursor, and that innermost control is
        /// returned.
        /// </summary>
        private Control GetControl(Control C)
        {
            Control activeControl = C.GetChildAtPoint(C.PointToClient(Cursor.Position));
            if (activeControl == null)
            {
                return C;
            }
            else
            {
                return GetControl(activeControl);
            }
        }

        /// <summary>
        /// With a tray, a user close only hides the window. Any other close, including the
        /// ApplicationExitCall raised by OnExit's Application.Exit, goes on to the confirmation
        /// dialog.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 有托盘按系统关闭按钮，直接缩小到托盘，并取消本次关闭
            if (trayIcon != null && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true; // 阻止窗口关闭
                this.WindowState = FormWindowState.Minimized;
                this.Hide(); // 关闭主窗口  
                trayIcon.Visible = true; // 显示托盘图标 
                return;
            }

            // 关闭程序
            using (Messages frm = new Messages("确定退出当前程序吗？".ToLang(), false, false, "确定(Enter)".ToLang(), "取消(Esc)".ToLang()))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                // Anything but OK cancels the close. On OK the current process is killed at once,
                // so no later closing or disposal code in this form runs.
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // 杀掉本程序进程
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Shared hover handlers for UI06 and UI08. Leaving restores the title-bar colour and
        /// moving sets the highlight colour; senders that are not Labels are ignored.
        /// </summary>
        private void BtnDownload_MouseLeave(object sender, EventArgs e)
        {
            Label btnDownload = sender as Label;
            if (btnDownload != null)
            {
                btnDownload.BackColor = UI07.BackColor;
            }
        }

        private void BtnDownload_MouseMove(object sender, MouseEventArgs e)
        {
            Label btnDownload = sender as Label;
            if (btnDownload != null)
            {
                btnDownload.BackColor = Color.FromArgb(43, 59, 88);
            }
        }

        private async void FrmMain_Load(object sender, EventArgs e)
        {
            // Awaits an empty task, so Load does no work of its own.
            await Task.Run(() => { });
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // 显示时间
            Task.Run(() =>
            {
                // Endless loop on a thread-pool thread. Invoke marshals each update onto the UI
                // thread, an exception is logged and the loop goes on, and the Sleep in finally
                // keeps a one-second pace even after a failure.
                while (true)
                {
                    try
                    {
                        this.Invoke(new Action(() =>
                        {
                            // Adding 500 ms rounds to the nearest second: 10:00:00.600 shows as
                            // 10:00:01. InvariantCulture keeps the slash separators under any
                            // locale.
                            UI09.Text = DateTime.Now.AddMilliseconds(500).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                        }));
                    }
                    catch (Exception ex)
                    {
                        Log.Info("Exception=>" + ex.Message);
                    }
                    finally
                    {
                        Thread.Sleep(1000);
                    }
                }
            });

            // CHST设置托盘，托盘里面包含退出程序
            if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.CHST)
            {
                // Tray, resize-to-tray and MQTT handling exist only in CHST builds.
                trayMenu = new ContextMenuStrip();
                trayMenu.Items.Add("打开", null, new EventHandler(OnRestore));
                trayMenu.Items.Add("退出", null, new EventHandler(OnExit));
                trayIcon = new NotifyIcon()
                {
                    Text = "示例商家®标签工具",
                    Icon = Properties.Resources.icon,
                    ContextMenuStrip = trayMenu
                };
                trayIcon.DoubleClick += OnRestore;
                this.Resize += FrmMain_Resize;

                // 连接mqtt
                MQTTBLL.OnLineEvent += (_o, _e) =>
                {
                    // Invoke runs the status update on the UI thread. Only a sender whose string
                    // form is exactly "Connected" shows the blue online text; any other value
                    // shows offline.
                    this.Invoke(new Action(() =>
                    {
                        UI10.BringToFront();
                        UI10.Visible = true;

                        string openstate = $"{_o}";
                        if (openstate == "Connected")
                        {
                            UI10.ForeColor = Color.Blue;
                            UI10.Text = "在线";
                        }
                        else
                        {
                            UI10.ForeColor = Color.FromArgb(51, 51, 51);
                            UI10.Text = "离线";
                        }
                    }));
                };
                MQTTBLL.PrintEvent += MQTTBLL_PrintEvent;
                // UI10 shows the not-connected text from here until OnLineEvent first fires.
                MQTTBLL.Connect();
                UI10.BringToFront();
                UI10.Visible = true;
                UI10.Text = "未连接";
            }

            // 价签管理系统显示屏类型
            if (Product.Type == LabelBuild.Model.Enums.PCLASS.ESL)
            {
                // A saved STYPE of "EPD" selects the ink-screen text; any other value, including a
                // missing one, selects the LED text.
                string stype = ini.GetValue(Global.Remember, "STYPE");
                UI10.Text = (stype == "EPD" ? "墨水屏" : "LED屏").ToLang();
                UI10.BringToFront();
            }

            // POP有左菜单，其它无左菜单
            if (Product.Type == LabelBuild.Model.Enums.PCLASS.POP)
            {
                // LeftMenu is set only here; UI08_Click reads it to open settings as a tab rather
                // than as a modal dialog.
                Global.LeftMenu = true;
                MenuController.Create(this, navMenu);
                navbar.Visible = true;
                topMenu.Visible = true;
            }
            else
            {
                navbar.Visible = false;
                topMenu.Visible = false;
            }

            // 提示信息遮盖上一菜单图标
            UI04.Left = UI06.Left - UI04.Width;
            UI02.BackColor = Color.FromArgb(42, 46, 78);

            // The store name is refreshed first, then UI06_Click starts both background syncs at
            // startup.
            RefreshMain();
            UI06_Click(null, null);

            // 价签标签纸打开款式管理
            switch (PUtil.TYPE)
            {
                // PTYPE values not listed open no start page.
                case LabelBuild.Model.Enums.PTYPE.ESL:
                    this.ShowForm(container, nav.FrmPriceLabelManager, true);
                    break;
                case LabelBuild.Model.Enums.PTYPE.LBL:
                case LabelBuild.Model.Enums.PTYPE.CYVIBEX:
                case LabelBuild.Model.Enums.PTYPE.CHST:
                    this.ShowForm(container, nav.FrmItemManager, null);
                    break;
                case LabelBuild.Model.Enums.PTYPE.POP:
                case LabelBuild.Model.Enums.PTYPE.CYPOP:
                case LabelBuild.Model.Enums.PTYPE.SHPOP:
                    OpenMenu("FrmPopLabelManager");
                    break;
            }
        }

        /// <summary>
        /// 刷新用户名和门店
        /// </summary>
        public void RefreshMain()
        {
            string user = LoginInfo.mc_user + "[" + LoginInfo.mc_shop + "]";
            var stores = ini.GetValue(Global.Remember, "STORES");
            // The store name is replaced only for CYVIBEX and SHPOP with a saved STORES value. An
            // empty lookup result falls back to the login shop.
            if (!string.IsNullOrEmpty(stores) && (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.CYVIBEX || PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.SHPOP))
            {
                Tb_ShopBLL.SetShopId(stores);
                var list = Tb_ShopBLL.GetList();
                string store = list.FirstOrDefault(t => t.Value.Equals(stores)).Key;
                if (string.IsNullOrEmpty(store))
                {
                    store = LoginInfo.mc_shop;
                }
                user = LoginInfo.mc_user + "[" + store + "]";
                // Only the first control in container is checked for a page that needs refreshing
                // after the store changes.
                if (container.Controls.Count > 0)
                {
                    // POP商品管理刷新
                    if (container.Controls[0] is FrmPopItemManager frm1)
                    {
                        frm1.Refresh();
                    }
                    else if (container.Controls[0] is FrmItemManager frm2)
                    {
                        frm2.UI0203_Click(null, null);
                    }
                }
            }

            // For example, "admin[Central Store 01]" is 23 characters and becomes "admin[Central
            // Sto...".
            if (user.Length > 17)
            {
                user = user.Substring(0, 17) + "...";
            }
            string text = VersionUtil.WinVersion.ToUpper() + "    " + user + "    ";
            UI02.Text = text;
        }

        private void LblVersion_Click(object sender, EventArgs e)
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = AutoFac.Resolve<FrmUserInfo>();
            }
            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.Manual;
            // Aligns the popup's right edge with UI02's right edge and places it just below the
            // title bar. With form Left 0, UI02.Right 400 and popup width 250, Left is 150 and Top
            // is the form's Top plus 46.
            frm.Left = this.Left + (UI02.Right - frm.Width);
            frm.Top = this.Top + UI07.Height;
            frm.Owner = this;
            frm.Show();
        }

        /// <summary>
        /// POP with the left menu opens settings as a tab, POP without it shows a modal dialog, and
        /// other classes show FrmSetting. After an OK there, FrmItemManager is reloaded only when
        /// it is the form's ActiveControl.
        /// </summary>
        private void UI08_Click(object sender, EventArgs e)
        {
            if (Product.Type == LabelBuild.Model.Enums.PCLASS.POP)
            {
                if (Global.LeftMenu)
                {
                    OpenMenu("FrmSettingExtension");
                }
                else
                {
                    using (FrmSettingExtension frm = AutoFac.Resolve<FrmSettingExtension>())
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
            else
            {
                using (FrmSetting frm = AutoFac.Resolve<FrmSetting>())
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (this.ActiveControl is FrmItemManager frm2)
                        {
                            frm2.UI0203_Click(null, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resource sync runs first because it checks and then disables UI06, while the data sync
        /// does not check it and so still starts.
        /// </summary>
        public void UI06_Click(object sender, EventArgs e)
        {
            SyncResourcesInBackground();
            SyncDataInBackground();
        }

        /// <summary>
        /// 同步资源
        /// </summary>
        public void SyncResourcesInBackground()
        {
            // A disabled UI06 marks a resource sync in progress, so a second request returns here
            // without starting another worker.
            if (!UI06.Enabled)
            {
                return;
            }
            UI06.Enabled = false;
            BackgroundWorker bw = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bw.DoWork += (_o, _e) =>
            {
                bw.ReportProgress(1, "正在同步资源".ToLang() + "......");
                if (_e.Cancel) return;

                DataSyncBLL.SyncLabelTemplates(bw);

                // 标签纸类型，不需要以下资源
                if (Product.Type == LabelBuild.Model.Enums.PCLASS.LBL)
                {
                    return;
                }

                DataSyncBLL.SyncLabelCategories(bw);
                DataSyncBLL.SyncResources(bw);
                DataSyncBLL.DownloadResources(bw);
                // Delays RunWorkerCompleted, and with it the hiding of UI04, by one second.
                Thread.Sleep(1000);
            };
            // Runs on the UI thread. Messages longer than 20 characters are cut to 20 plus "...",
            // so a 25-character message keeps its first 20. Both workers write to UI04, so the
            // latest report is what shows.
            bw.ProgressChanged += (_o, _e) =>
            {
                UI04.Visible = true;
                string text = _e.UserState.ToString();
                if (text.Length > 20)
                {
                    text = text.Substring(0, 20) + "...";
                }
                UI04.Text = text + "      ";
            };
            // An exception thrown in DoWork ends up in _e.Error; this handler does not read it and
            // only hides the status and re-enables UI06.
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                UI04.Visible = false;
                UI06.Enabled = true;
            };
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 同步数据
        /// </summary>
        public void SyncDataInBackground()
        {
            UI06.Enabled = false;
            BackgroundWorker bw = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel) return;

                // 同步数据
                bw.ReportProgress(100, "正在同步数据......");
                DataSyncBLL.SyncBillTitles(bw);
                DataSyncBLL.SyncLabelPapers(bw);
                var bResult = DataSyncBLL.Get(bw);
                bw.ReportProgress(100, "数据同步完成......");
                Thread.Sleep(1000);
                // Carries the success flag and the first message, or null when there are no
                // messages, to RunWorkerCompleted.
                _e.Result = new Tuple<bool, string>(bResult.Success, bResult.Message.FirstOrDefault());
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                UI04.Visible = true;
                string text = _e.UserState.ToString();
                if (text.Length > 20)
                {
                    text = text.Substring(0, 20) + "...";
                }
                UI04.Text = text + "      ";
                if (_e.ProgressPercentage == 100)
                {
                    Log.Info(_e.UserState.ToString());
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                UI04.Visible = false;
                UI06.Enabled = true;
                // Error is checked first because reading Result after DoWork threw raises an
                // exception instead of returning a value.
                if (_e.Error != null)
                {
                    Log.Info("Exception=>" + _e.Error.Message);
                }
                else if (_e.Result is Tuple<bool, string> result && !result.Item1)
                {
                    Log.Info($"{result.Item2}");
                }
            };
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }

        #region 菜单处理

        /// <summary>
        /// nav.Create resolves the page by name. If it returns null, a not-found message is shown
        /// and null is returned. If a tab with that name already exists it is selected and the new
        /// form shown; otherwise a 110-pixel tab captioned with the form's Text is appended, so
        /// names stay unique.
        /// </summary>
        public Form OpenMenu(string name)
        {
            Form frm = nav.Create(name);
            if (frm == null)
            {
                using (var frm2 = new Messages("未找到此页面！", true, true))
                {
                    frm2.ShowDialog(this);
                    return frm;
                }
            }
            var btns = flpMenu.Controls.Find<NavMenu>(false);
            var btn = btns.Find(t => t.Name == name);
            if (btn != null && frm != null)
            {
                SetMemuStyle(btn);
                this.ShowForm(container, frm);
                return frm;
            }

            NavMenu label = new NavMenu()
            {
                Width = 110,
                Height = flpMenu.Height,
                Margin = new Padding(0, 0, 1, 0),
                Name = name,
                Value = frm.Text,
                frm = frm
            };
            // Removing before adding ensures each handler is attached at most once.
            label.SelectClick -= Label_SelectClick;
            label.SelectClick += Label_SelectClick;
            label.CloseClick -= Label_CloseClick;
            label.CloseClick += Label_CloseClick;
            flpMenu.Controls.Add(label);

            SetMemuStyle(label);
            this.ShowForm(container, frm);

            return frm;
        }

        /// <summary>
        /// Drops the tab's form reference and removes the tab. If tabs remain, the rightmost
        /// becomes selected, so closing B among A, B and C selects C; when none remain, the
        /// container is not changed here.
        /// </summary>
        private void Label_CloseClick(object sender, EventArgs e)
        {
            NavMenu lbl = sender as NavMenu;
            if (lbl == null)
            {
                return;
            }

            lbl.frm = null;

            flpMenu.Controls.Remove(lbl);
            if (flpMenu.Controls.Count > 0)
            {
                NavMenu lbl2 = (NavMenu)flpMenu.Controls[flpMenu.Controls.Count - 1];
                if (lbl2 != null)
                {
                    SetMemuStyle(lbl2);
                    this.ShowForm(container, lbl2.frm);
                }
            }
        }

        private void Label_SelectClick(object sender, EventArgs e)
        {
            if (!(sender is NavMenu lbl))
            {
                return;
            }

            // The page is resolved again through nav.Create from the tab's Name instead of using
            // the form stored on the tab.
            Form f = nav.Create(lbl.Name);
            if (f == null)
            {
                return;
            }

            SetMemuStyle(lbl);
            this.ShowForm(container, f);
        }

        /// <summary>
        /// The selected tab is found only by its BackColor matching selectColor. The first such tab
        /// is reset to the default colours before the new one is marked, so at most one tab is
        /// highlighted.
        /// </summary>
        private void SetMemuStyle(NavMenu menu)
        {
            Color selectColor = Color.FromArgb(240, 245, 255);

            // 恢复所有菜单样式
            var btns = flpMenu.Controls.Find<NavMenu>(false);
            var select = btns.FirstOrDefault(t => t.BackColor == selectColor);
            if (select != null)
            {
                select.BackColor = Color.FromArgb(252, 252, 252);
                select.ForeColor = UIConfig.GetColor.FontColor;
            }

            // 设置风格
            menu.BackColor = selectColor;
            menu.ForeColor = UIConfig.GetColor.BtnBackColor;
        }

        #endregion

        #region 窗体托盘

        /// <summary>
        /// Attached only in CHST builds, where trayIcon exists. Minimizing hides the window to the
        /// tray; any other state is saved under WindowState for OnRestore to read back.
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                trayIcon.Visible = true;
            }
            else
            {
                ini.SetValue(Global.Remember, "WindowState", this.WindowState.ToString());
            }
        }

        private void OnRestore(object sender, EventArgs e)
        {
            this.Show();
            string winStr = ini.GetValue(Global.Remember, "WindowState");
            FormWindowState enumWin;
            // A missing or unparsable saved value falls back to Maximized.
            if (!Enum.TryParse(winStr, out enumWin))
            {
                enumWin = FormWindowState.Maximized;
            }
            this.WindowState = enumWin;
            trayIcon.Visible = false;
        }

        /// <summary>
        /// CHST first awaits an MQTT state update with state 0. Application.Exit then raises
        /// FormClosing, whose confirmation dialog can still cancel the exit.
        /// </summary>
        private async void OnExit(object sender, EventArgs e)
        {
            if (PUtil.TYPE == LabelBuild.Model.Enums.PTYPE.CHST)
            {
                Log.Info("正在退出MQTT");
                await MQTTBLL.AsyncUpdateState(state: 0);
            }
            Log.Info("正在退出程序");
            Application.Exit();
        }

        #endregion

        private void MQTTBLL_PrintEvent(object sender, string id)
        {
            // The sender must be the list of print records; anything else is ignored. Each event
            // resolves a new FrmLabelPrint and prints with the given id.
            if (sender is List<Tb_Shopsp_Print> list)
            {
                FrmLabelPrint frm = AutoFac.Resolve<FrmLabelPrint>();
                frm.Print(list, id);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+F9 disposes the form held in nav.FrmItemManager, reads the property again,
            // makes its first TitleEx visible and shows it modally. Returning true marks the key
            // as handled.
            if (keyData == (Keys.F9 | Keys.Control))
            {
                nav.FrmItemManager.Dispose();
                FrmItemManager frm = nav.FrmItemManager;
                frm.Controls.Find<TitleEx>(false).FirstOrDefault().Visible = true;
                frm.ShowDialog();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
