/*
 * Builds and runs the main window: a dark title bar (clock, sync button, settings button,
 * user/version label), an optional left navigation bar and tab strip, and a container panel where
 * pages are shown through ShowForm. The constructor lays out controls and registers the form as an
 * application-wide message filter, so every left click can close or send back floating popups.
 * Shown starts a clock loop, sets up an edition badge or a tray icon with MQTT status, starts two
 * sync workers, opens the first page for the product type and then starts two more DataSyncBLL
 * calls off the UI thread. The two workers share the syncRunning counter and UI06.Enabled, which
 * together block a second sync while one is running. Pages opened through OpenMenu get a tab in
 * flpMenu, and the selected tab is recognised only by its back colour.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmMain : FrmBase, IMessageFilter
    {
        /// <summary>
        /// 系统托盘图标
        /// </summary>
        private NotifyIcon trayIcon;
        /// <summary>
        /// 系统托盘右键菜单
        /// </summary>
        private ContextMenuStrip trayMenu;
        public System.Windows.Forms.Panel main;
        /// <summary>
        /// Holds the page shown by ShowForm; PreFilterMessage searches it for the popup and icon
        /// panels, and RefreshMain inspects its first child.
        /// </summary>
        public System.Windows.Forms.Panel container;
        /// <summary>
        /// Sync button: its Enabled flag is the guard that SyncResourcesInBackground checks before
        /// starting work.
        /// </summary>
        private System.Windows.Forms.Label UI06;
        /// <summary>
        /// Progress text shown by both sync workers and hidden when each finishes; FrmMain_Shown
        /// places it directly left of UI06.
        /// </summary>
        private System.Windows.Forms.Label UI04;
        /// <summary>
        /// Title bar docked at the top; its back colour is also the colour the hover handlers
        /// restore, and its height positions the user info window.
        /// </summary>
        private System.Windows.Forms.TitleEx UI07;
        private System.Windows.Forms.Label UI08;
        /// <summary>
        /// Badge right of UI02: edition text for ESL, or online/offline status for CHST.
        /// </summary>
        private System.Windows.Forms.LabelEx UI10;
        /// <summary>
        /// Clock text, rewritten about once a second by the loop started in FrmMain_Shown.
        /// </summary>
        private System.Windows.Forms.Label UI09;
        private LogoEx lblLogo;
        private System.Windows.Forms.Panel navbar;
        private System.Windows.Forms.FlowLayoutPanel navMenu;
        private System.Windows.Forms.Panel topMenu;
        private System.Windows.Forms.FlowLayoutPanel flpMenu;
        private System.Windows.Forms.Label lblLine;
        /// <summary>
        /// Shows the upper-cased Windows version plus user and shop from RefreshMain; clicking it
        /// opens FrmUserInfo.
        /// </summary>
        private System.Windows.Forms.Label UI02;
        /// <summary>
        /// Must be set before FrmMain_Shown runs, because Shown's startup sync and its final
        /// background calls both use it.
        /// </summary>
        public IDataSyncBLL DataSyncBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        public IMQTTBLL MQTTBLL { get; set; }
        /// <summary>
        /// Cached user info window, reused until it has been disposed.
        /// </summary>
        private FrmUserInfo frm = null;
        /// <summary>
        /// Number of sync workers still running; UI06 is re-enabled only when the last one finishes
        /// and this drops to zero or below.
        /// </summary>
        private int syncRunning = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmMain()
        {
            InitializeComponent();
            // The title bar gets a 1x1 bitmap in place of the null image set by the designer.
            UI07.Image = new Bitmap(1, 1);
            ShowInTaskbar = true;
            WindowState = FormWindowState.Maximized;
            // WorkingArea excludes the taskbar, so a maximized window does not cover it.
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;//关键，设置最大化时窗体的尺寸
            // BringToFront works within each control's own parent, so the last call in this
            // sequence ends on top of its siblings.
            UI04.BringToFront();
            UI09.BringToFront();
            UI08.BringToFront();
            UI06.BringToFront();
            lblLogo.BringToFront();
            UI02.BringToFront();
            // Routes every message of this application's message loop through PreFilterMessage
            // before it is dispatched.
            Application.AddMessageFilter(this);
            MoveControl(UI09);
            // Keeps UI02 directly after the logo and UI10 5 px after UI02; e.g. logo Right 240 and
            // UI02 width 72 give UI02.Left 240 and UI10.Left 317.
            lblLogo.SizeChanged += (_o, _e) =>
            {
                UI02.Left = lblLogo.Right;
                UI10.Left = UI02.Right + 5;
            };
            // The left navigation bar and tab strip exist only for the POP product class; LeftMenu
            // is also what UI08_Click checks to open settings as a tab instead of a dialog.
            if (Product.Type == PCLASS.POP)
            {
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
        }

        /// <summary>
        /// 全局消息过滤器
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            // 0x201 is the Win32 left-button-down message, so this runs on every left click
            // anywhere in the application.
            if (m.Msg == 0x201)
            {
                // Finds the deepest control under the cursor, not the control that owns the
                // message.
                Control control = GetControl(this);
                if (control != null)
                {
                    // A click on the menu button, the icon button or the label-scan popup, or on
                    // anything inside that popup, keeps the popups as they are; any other click
                    // closes the popup and pushes the menu and icon panels behind their siblings.
                    if (!(new String[] { "btnMenu", "btnIcon", "FrmPopLabelScan" }).Contains(control.Name)
                        && !container.Controls.Find("FrmPopLabelScan", true).Any(p => p.Contains(control)))
                    {
                        Control popLable = container.Controls.Find("FrmPopLabelScan", true).FirstOrDefault();
                        if (popLable != null)
                        {
                            if (popLable as FrmPopLabelScan != null)
                            {
                                (popLable as FrmPopLabelScan).Close();
                            }
                        }
                        Control frmMenu = main.Controls.Find("FrmMenu", true).FirstOrDefault();
                        if (frmMenu != null)
                        {
                            frmMenu.SendToBack();
                        }
                        Control frmIcon = container.Controls.Find("FrmIcons", true).FirstOrDefault();
                        if (frmIcon != null)
                        {
                            frmIcon.SendToBack();
                        }
                    }
                }
            }
            // Returning false lets the click continue to its target after the popups are handled.
            return false;
        }

        /// <summary>
        /// 遍历父控件的所有子控件 找到鼠标下的控件 无则返回父控件
        /// </summary>
        private Control GetControl(Control C)
        {
            // Descends one level per call through the child under the cursor and stops at the
            // first control with no child at that point.
            Control ctr = C.GetChildAtPoint(C.PointToClient(Cursor.Position));
            if (ctr == null) return C;
            else return GetControl(ctr);
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is redirected to the tray; other close reasons, including
            // Application.Exit from the tray menu, fall through to the confirmation dialog.
            if (trayIcon != null && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
                this.Hide();//使当前窗体不可见
                trayIcon.Visible = true;//托盘图标可见
                return;
            }

            using (Messages msg = new Messages("确定退出当前程序吗？".ToLang(), false))
            {
                msg.StartPosition = FormStartPosition.CenterScreen;
                // Any result other than OK cancels the close and leaves the window open.
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Waits for pending language saves before the process is killed, since the kill ends
            // it without further shutdown work.
            LangController.WaitSaves();
            Process.GetCurrentProcess().Kill();
        }

        private void BtnDownload_MouseLeave(object sender, EventArgs e)
        {
            // Shared hover handlers for UI06 and UI08: leaving restores the title bar colour and
            // moving sets the highlight colour.
            Label t = sender as Label;
            if (t != null)
            {
                t.BackColor = UI07.BackColor;
            }
        }

        private void BtnDownload_MouseMove(object sender, MouseEventArgs e)
        {
            Label t = sender as Label;
            if (t != null)
            {
                t.BackColor = Color.FromArgb(43, 59, 88);
            }
        }

        /// <summary>
        /// 主页面载入
        /// </summary>
        private async void FrmMain_Load(object sender, EventArgs e)
        {
            await Task.Run(() => { });
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Endless loop on a pool thread; each pass marshals the clock update to the UI thread,
            // logs any failure such as Invoke after the form is gone, and waits 1000 ms.
            Task.Run(async () =>
            {
                while (true)
                {
                    try
                    {
                        Invoke(new Action(() =>
                        {
                            // The time is shifted forward 500 ms and formatted with the invariant
                            // culture as year/month/day and 24-hour time.
                            UI09.Text = DateTime.Now.AddMilliseconds(500).ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                        }));
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message);
                    }
                    await Task.Delay(1000);
                }
            });
            //logo
            if (Product.Type == PCLASS.ESL)
            {
                string type = EditionConfig.STYPE.ToString();
                // An EPD setting selects the e-ink text and any other value the LCD text, both
                // passed through ToLang.
                UI10.Text = ((type == "EPD") ? "墨水屏" : "LCD屏").ToLang();//墨水屏LCD屏
                UI10.BringToFront();
                UI10.Click += nav.FrmPriceLabelManager.UI0101_Click;
            }
            //初始化托盘
            if (PUtil.TYPE == PTYPE.CHST)
            {
                trayMenu = new ContextMenuStrip();
                trayMenu.Items.Add("打开", null, OnRestore);
                trayMenu.Items.Add("退出", null, OnExit);
                trayIcon = new NotifyIcon
                {
                    Text = "星辰零售®标签工具",
                    Icon = Properties.Resources.icon,
                    ContextMenuStrip = trayMenu,
                };
                trayIcon.DoubleClick += OnRestore;
                Resize += FrmMain_Resize;
                // The sender's string form is compared with "Connected"; any other value,
                // including null, shows the offline text in dark grey.
                MQTTBLL.OnLineEvent += (_o, _e) => 
                {
                    Invoke(new Action(() =>
                    {
                        //在线状态
                        UI10.BringToFront();
                        UI10.Visible = true;

                        string status = _o + "";
                        if (status == "Connected") 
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
                //初始化MQTT推送打印机事件
                MQTTBLL.PrintEvent += MQTTBLL_PrintEvent;
                // UI10 shows the not-connected text until the first OnLineEvent replaces it.
                MQTTBLL.Connect();
                //初始化logo
                UI10.BringToFront();
                UI10.Visible = true;
                UI10.Text = "未连接";
            }
            // Places the progress text directly left of the sync button, e.g. UI06.Left 1136 minus
            // width 340 gives 796.
            UI04.Left = UI06.Left - UI04.Width;//Width
            RefreshMain();
            // A null sender makes the flag false, so the startup sync skips SyncLabelTemplates; only a real
            // click on UI06 runs it.
            UI06_Click(null, null);
            // Opens the first page for the product type; a type not listed here opens nothing.
            switch (PUtil.TYPE)
            {
                case PTYPE.ESL:
                    this.ShowForm(container, nav.FrmPriceLabelManager, true);//价签
                    break;
                case PTYPE.LBL://LBL/二维码
                case PTYPE.CYVIBEX://鞋业
                case PTYPE.CHST:
                    this.ShowForm(container, nav.FrmItemManager);//条码生成
                    break;
                case PTYPE.POP:
                case PTYPE.CYPOP:
                case PTYPE.SHPOP:
                    OpenMenu("FrmPopLabelManager");//POP
                    break;
            }
            // UploadLanguageTerms is awaited before DownloadLanguages, so shop data is updated before tasks are fetched. The
            // block runs off the UI thread.
            Task.Run(async () =>
            {
                //立即更新本店数据 以号事务解除订单锁
                await DataSyncBLL.UploadLanguageTerms();
                //立即更新任务 并上传日志
                await DataSyncBLL.DownloadLanguages();
            });
        }

        /// <summary>
        /// Writes user and shop into UI02; for CYVIBEX and SHPOP with a remembered store it also
        /// selects that shop and refreshes the current page.
        /// </summary>
        public void RefreshMain()
        {
            //商铺
            string name = LoginInfo.mc_user + "[" + LoginInfo.mc_shop + "]";
            //固定到本店
            string stores = ini.GetValue(Global.Remember, "STORES");//记住用户
            if (!string.IsNullOrEmpty(stores) &&
               (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
               )
            {
                Tb_ShopBLL.SetShopId(stores);
                //获取商铺名称
                Dictionary<string, object> shops = Tb_ShopBLL.GetList();
                // Looks up the dictionary key whose value equals the remembered store; with no
                // match the default pair has a null key, so the logged-in shop name is used
                // instead.
                string key = shops.FirstOrDefault(t => t.Value.Equals(stores)).Key;
                if (string.IsNullOrEmpty(key))
                {
                    key = LoginInfo.mc_shop;
                }
                name = LoginInfo.mc_user + "[" + key + "]";
                // Only the first child of the container is checked, and it is refreshed only if it
                // is one of the two item manager pages.
                if (container.Controls.Count > 0)
                {
                    if (container.Controls[0] as FrmPopItemManager != null)
                    {
                        (container.Controls[0] as FrmPopItemManager).Refresh();
                    }
                    else if (container.Controls[0] as FrmItemManager != null)
                    {
                        (container.Controls[0] as FrmItemManager).UI0203_Click(null, null);
                    }
                }
            }
            // Long names are cut to 17 characters plus "..."; e.g. "user1[ABCDEFGHIJKLMN]" (21
            // chars) becomes "user1[ABCDEFGHIJK...".
            if (name.Length > 17)
            {
                name = name.Substring(0, 17) + "...";
            }
            string data = VersionUtil.WinVersion.ToUpper() + "    " + name + "    ";
            UI02.Text = data;
        }

        private void LblVersion_Click(object sender, EventArgs e)
        {
            // A closed FrmUserInfo is disposed, so a new one is resolved; otherwise the same
            // window is moved and shown again.
            if (frm == null || frm.IsDisposed)
            {
                frm = AutoFac.Resolve<FrmUserInfo>();
            }
            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.Manual;
            // Aligns the window's right edge with UI02's right edge, e.g. UI02.Right 320 and width
            // 300 give this.Left + 20, and puts its top just under the title bar.
            frm.Left = this.Left + (UI02.Right - frm.Width);
            frm.Top = this.Top + UI07.Height;
            frm.Owner = this;
            frm.Show();
        }

        private void UI08_Click(object sender, EventArgs e)
        {
            // For POP, settings open as a tab when the left menu is on, otherwise as a modal
            // dialog; other products use FrmSetting and reload the active item page only after OK.
            if (Product.Type == PCLASS.POP)
            {
                if (Global.LeftMenu)
                {
                    OpenMenu("FrmSettingExtension");
                }
                else
                {
                    using (FrmSettingExtension setting = AutoFac.Resolve<FrmSettingExtension>())
                    {
                        setting.ShowDialog(this);
                    }
                }
            }
            else
            {
                using (FrmSetting form = AutoFac.Resolve<FrmSetting>())
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        FrmItemManager form1 = this.ActiveControl as FrmItemManager;
                        if (form1 != null)
                        {
                            form1.UI0203_Click(null, null);
                        }
                    }
                }
            }
        }
        #region 下载/上传
        /// <summary>
        /// 下载/上传商品资料
        /// </summary>
        public void UI06_Click(object sender, EventArgs e)
        {
            // Templates are synced only when a real sender is present, so the startup call with a
            // null sender skips them.
            SyncResourcesInBackground(sender != null);//后台运行
            // SyncDataInBackground disables UI06 without checking it, so it must run after
            // SyncResourcesInBackground. In the other order SyncResourcesInBackground would find UI06
            // already disabled and skip the product sync.
            SyncDataInBackground();//后台运行
        }
        /// <summary>
        /// 商品基础（条码生成，价签管理，手动下载）
        /// </summary>
        public void SyncResourcesInBackground(bool withTemplates)
        {
            // Returns without starting work or counting when a sync is already running.
            if (UI06.Enabled == false) return;
            UI06.Enabled = false;
            syncRunning++;
            //开启线程
            BackgroundWorker bw = new BackgroundWorker()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true,
            };
            bw.DoWork += (_o, _e) =>
            {
                // Each step is awaited synchronously so the steps run one after another on the
                // worker thread; an exception stops the remaining steps and reaches
                // RunWorkerCompleted.
                bw.ReportProgress(1, ("正在同步资源".ToLang()) + "......");
                if (_e.Cancel) return;
                if (withTemplates) DataSyncBLL.SyncLabelTemplates(bw).GetAwaiter().GetResult();
                // For the LBL product class only the optional template step runs; the other five
                // steps are skipped.
                if (Product.Type == PCLASS.LBL) return;
                DataSyncBLL.SyncLabelCategories(bw).GetAwaiter().GetResult();
                DataSyncBLL.SyncEpdSizes(bw).GetAwaiter().GetResult();
                DataSyncBLL.SyncEpdColors(bw).GetAwaiter().GetResult();
                DataSyncBLL.SyncResources(bw).GetAwaiter().GetResult();
                DataSyncBLL.DownloadResources(bw).GetAwaiter().GetResult();
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                UI04.Visible = true;
                // Messages over 20 characters are cut to 20 plus "..." and padded with six spaces,
                // which keeps the text clear of the label's right-aligned loading image.
                string msg = _e.UserState.ToString();
                if (msg.Length > 20)
                {
                    msg = msg.Substring(0, 20) + "...";
                }
                UI04.Text = msg + "      ";
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                UI04.Visible = false;
                // UI06 comes back only when the last running worker finishes: with two workers the
                // count goes 2, 1, 0 and only the second completion re-enables it.
                if (--syncRunning <= 0) UI06.Enabled = true;
            };
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 插件数据（手动下载，手动上传，原价商品）
        /// </summary>
        public void SyncDataInBackground()
        {
            // Disables UI06 and counts itself without checking the flag, so this worker always
            // starts.
            UI06.Enabled = false;
            syncRunning++;
            //开启线程
            BackgroundWorker bw = new BackgroundWorker()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true,
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel) return;
                // Both progress reports use 100, which is the value ProgressChanged uses to also
                // write the message to the log.
                bw.ReportProgress(100, "正在同步数据......");
                DataSyncBLL.SyncBillTitles(bw).GetAwaiter().GetResult();
                DataSyncBLL.SyncLabelPapers(bw).GetAwaiter().GetResult();
                var result = DataSyncBLL.Get(bw).GetAwaiter().GetResult();
                bw.ReportProgress(100, "数据同步完成......");
                // Keeps the success flag and the first message, which is null when there are none,
                // for the completion handler.
                _e.Result = new Tuple<bool, string>(result.Success, result.Message.FirstOrDefault());
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                UI04.Visible = true;
                string msg = _e.UserState.ToString();
                if (msg.Length > 20)
                {
                    msg = msg.Substring(0, 20) + "...";
                }
                UI04.Text = msg + "      ";
                if (_e.ProgressPercentage == 100)
                {
                    Log.Info(_e.UserState.ToString());
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                UI04.Visible = false;
                if (--syncRunning <= 0) UI06.Enabled = true;
                // An exception thrown in DoWork is logged; otherwise only a failed result logs its
                // message.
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
        #endregion
        /// <summary>
        /// 左侧导航栏
        /// </summary>
        public Form OpenMenu(string name)
        {
            // A null form means the page name is not found; a message box is shown and null is
            // returned.
            Form form = ReflectUtil.Create<NavbarController>(nav, name);
            if (form == null)//跳转
            {
                using (Messages msg = new Messages("未找到此页面！".ToLang(), true, true))
                {
                    msg.ShowDialog(this);
                    return form;
                }
            }
            else
            {
                // An existing tab with the same name is reselected instead of adding a second one.
                NavMenu menu = this.flpMenu.Controls.Find<NavMenu>(false).Find(t => t.Name == name);
                if (menu != null && form != null)
                {
                    SetMemuStyle(menu);
                    this.ShowForm(container, form);//跳转
                    return form;
                }
                //创建menu
                NavMenu label = new NavMenu()
                {
                    Width = 110,
                    Height = flpMenu.Height,
                    Margin = new Padding(0, 0, 1, 0),
                    Name = name,
                    Value = form.Text,
                    frm = form,
                };
                // Removing each handler before adding it keeps it attached only once.
                label.SelectClick -= Label_SelectClick;
                label.SelectClick += Label_SelectClick;
                label.CloseClick -= Label_CloseClick;
                label.CloseClick += Label_CloseClick;
                flpMenu.Controls.Add(label);
                SetMemuStyle(label);
                this.ShowForm(container, form);//跳转
                return form;
            }
        }
        private void Label_CloseClick(object sender, EventArgs e)
        {
            NavMenu label = sender as NavMenu;
            if (label == null)
            {
                return;
            }
            // Drops the tab's form reference before removing the tab; if tabs remain, the last one
            // in the strip is selected and its form shown, otherwise the container is left as it
            // is.
            label.frm = null;
            flpMenu.Controls.Remove(label);
            if (flpMenu.Controls.Count > 0)
            {
                NavMenu lastLabel = flpMenu.Controls[flpMenu.Controls.Count - 1] as NavMenu;
                if (lastLabel != null)
                {
                    SetMemuStyle(lastLabel);
                    this.ShowForm(container, lastLabel.frm);//跳转
                }
            }
        }

        private void Label_SelectClick(object sender, EventArgs e)
        {
            NavMenu label = sender as NavMenu;
            if (label != null)
            {
                // Gets the page again by the tab's name instead of using the form stored on the
                // tab; if that returns null the click does nothing.
                Form form = ReflectUtil.Create<NavbarController>(nav, label.Name);
                if (form != null)
                {
                    SetMemuStyle(label);
                    this.ShowForm(container, form);//跳转
                }
            }
        }

        private void SetMemuStyle(NavMenu menu)
        {
            Color selectColor = Color.FromArgb(240, 245, 255);
            // The selected tab is identified only by its back colour, so just the first tab in
            // that colour is reset before the new tab is marked.
            NavMenu lastSelectLabel = this.flpMenu.Controls.Find<NavMenu>(false).FirstOrDefault(t => t.BackColor == selectColor);
            if (lastSelectLabel != null)
            {
                lastSelectLabel.BackColor = Color.FromArgb(252, 252, 252);
                lastSelectLabel.ForeColor = UIConfig.GetColor.FontColor;
            }
            //当前菜单
            menu.BackColor = selectColor;
            menu.ForeColor = UIConfig.GetColor.BtnBackColor;
        }

        /// <summary>
        /// 窗口大小改变
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            // Subscribed only when the tray icon exists; minimizing hides the window to the tray
            // and is never stored, so the saved state is Normal or Maximized.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();//使当前窗体不可见
                trayIcon.Visible = true;//托盘图标可见
                return;
            }
            ini.SetValue(Global.Remember, "WindowState", this.WindowState.ToString());
        }

        /// <summary>
        /// 双击系统托盘事件，还原窗体
        /// </summary>
        private void OnRestore(Object sender, EventArgs e)
        {
            this.Show();//显示窗体
            string str = ini.GetValue(Global.Remember, "WindowState");
            FormWindowState fws;
            // A missing or unreadable saved state falls back to Maximized.
            if (!Enum.TryParse(str, out fws)) fws = FormWindowState.Maximized;
            WindowState = fws;
            trayIcon.Visible = false;//托盘图标不可见
        }

        /// <summary>
        /// 系统托盘退出事件
        /// </summary>
        private async void OnExit(Object sender, EventArgs e)
        {
            // For CHST the MQTT state is set to 0 and awaited before the application exits.
            if (PUtil.TYPE == PTYPE.CHST)
            {
                Log.Info("正在退出MQTT");
                await MQTTBLL.AsyncUpdateState(0);
            }
            Log.Info("正在退出程序");
            Application.Exit();
        }

        private void MQTTBLL_PrintEvent(object sender, string id)
        {
            // The sender carries the print list; a sender of any other type is ignored.
            List<Tb_Shopsp_Print> models = sender as List<Tb_Shopsp_Print>;
            if (models != null)
            {
                AutoFac.Resolve<FrmLabelPrint>().Print(models, id);
            }
        }

        #region 测试
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+F9 disposes the instance held by nav.FrmItemManager, reads the property again,
            // makes its first TitleEx child visible and shows it as a modal dialog; returning true
            // stops further handling of the key.
            if (keyData == (Keys.Control | Keys.F9))
            {
                nav.FrmItemManager.Dispose();
                FrmItemManager instance = nav.FrmItemManager;
                instance.Controls.Find<TitleEx>(false).FirstOrDefault().Visible = true;
                instance.ShowDialog();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 自动生成代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Controls are added to the form in the order main, navbar, lblLogo, UI07; WinForms docks
        /// the last-added control first, so UI07 takes the top 46 px, navbar the left 100 px below
        /// it, and main fills the rest, with the 32 px tab strip above the container.
        /// </summary>
        private void InitializeComponent()
        {
            this.UI06 = new System.Windows.Forms.Label();
            this.UI08 = new System.Windows.Forms.Label();
            this.main = new System.Windows.Forms.Panel();
            this.container = new System.Windows.Forms.Panel();
            this.topMenu = new System.Windows.Forms.Panel();
            this.flpMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLine = new System.Windows.Forms.Label();
            this.UI04 = new System.Windows.Forms.Label();
            this.UI07 = new System.Windows.Forms.TitleEx();
            this.UI10 = new System.Windows.Forms.LabelEx();
            this.UI09 = new System.Windows.Forms.Label();
            this.UI02 = new System.Windows.Forms.Label();
            this.lblLogo = new LogoEx();
            this.navbar = new System.Windows.Forms.Panel();
            this.navMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.main.SuspendLayout();
            this.topMenu.SuspendLayout();
            this.UI07.SuspendLayout();
            this.navbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI06
            // 
            this.UI06.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI06.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI06.Image = global::JalriMex.UI.Properties.Resources.icoDown1;
            this.UI06.Location = new System.Drawing.Point(1136, 0);
            this.UI06.Margin = new System.Windows.Forms.Padding(0);
            this.UI06.Name = "UI06";
            this.UI06.Size = new System.Drawing.Size(46, 46);
            this.UI06.TabIndex = 0;
            this.UI06.Click += new System.EventHandler(this.UI06_Click);
            this.UI06.MouseLeave += new System.EventHandler(this.BtnDownload_MouseLeave);
            this.UI06.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnDownload_MouseMove);
            // 
            // UI08
            // 
            this.UI08.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI08.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI08.Image = global::JalriMex.UI.Properties.Resources.icoSet;
            this.UI08.Location = new System.Drawing.Point(1182, 0);
            this.UI08.Margin = new System.Windows.Forms.Padding(0);
            this.UI08.Name = "UI08";
            this.UI08.Size = new System.Drawing.Size(46, 46);
            this.UI08.TabIndex = 0;
            this.UI08.Click += new System.EventHandler(this.UI08_Click);
            this.UI08.MouseLeave += new System.EventHandler(this.BtnDownload_MouseLeave);
            this.UI08.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnDownload_MouseMove);
            // 
            // UI02
            // 
            this.UI02.AutoSize = true;
            this.UI02.BackColor = System.Drawing.Color.Transparent;
            this.UI02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UI02.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02.ForeColor = System.Drawing.Color.White;
            this.UI02.Image = global::JalriMex.UI.Properties.Resources.btnCorner;
            this.UI02.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.UI02.Location = new System.Drawing.Point(248, 13);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(72, 20);
            this.UI02.TabIndex = 0;
            this.UI02.Text = "V1.2.10    ";
            this.UI02.Click += new System.EventHandler(this.LblVersion_Click);
            // 
            // main
            // 
            this.main.Controls.Add(this.container);
            this.main.Controls.Add(this.topMenu);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(100, 46);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(1266, 722);
            this.main.TabIndex = 0;
            // 
            // container
            // 
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 32);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(1266, 690);
            this.container.TabIndex = 0;
            // 
            // topMenu
            // 
            this.topMenu.BackColor = System.Drawing.Color.White;
            this.topMenu.Controls.Add(this.flpMenu);
            this.topMenu.Controls.Add(this.lblLine);
            this.topMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(1266, 32);
            this.topMenu.TabIndex = 0;
            // 
            // flpMenu
            // 
            this.flpMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMenu.Location = new System.Drawing.Point(0, 0);
            this.flpMenu.Margin = new System.Windows.Forms.Padding(0);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new System.Drawing.Size(1266, 31);
            this.flpMenu.TabIndex = 0;
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lblLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLine.Location = new System.Drawing.Point(0, 31);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(1266, 1);
            this.lblLine.TabIndex = 0;
            this.lblLine.Text = "lblLine";
            // 
            // UI04
            // 
            this.UI04.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.UI04.AutoEllipsis = true;
            this.UI04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI04.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI04.ForeColor = System.Drawing.Color.White;
            this.UI04.Image = global::JalriMex.UI.Properties.Resources.loading;
            this.UI04.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI04.Location = new System.Drawing.Point(796, 13);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(340, 20);
            this.UI04.TabIndex = 0;
            this.UI04.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI04.Visible = false;
            // 
            // UI07
            // 
            this.UI07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI07.Controls.Add(this.UI10);
            this.UI07.Controls.Add(this.UI09);
            this.UI07.Controls.Add(this.UI04);
            this.UI07.Controls.Add(this.UI08);
            this.UI07.Controls.Add(this.UI06);
            this.UI07.Controls.Add(this.UI02);
            this.UI07.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI07.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI07.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI07.Image = null;
            this.UI07.Location = new System.Drawing.Point(0, 0);
            this.UI07.Name = "UI07";
            this.UI07.Size = new System.Drawing.Size(1366, 46);
            this.UI07.TabIndex = 0;
            this.UI07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI10
            // 
            this.UI10._BackColor = System.Drawing.Color.White;
            this.UI10._Border = 0;
            this.UI10._BorderColor = System.Drawing.Color.Transparent;
            this.UI10._Radius = 8;
            this.UI10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.UI10.BackColor = System.Drawing.Color.Transparent;
            this.UI10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI10.Location = new System.Drawing.Point(548, 14);
            this.UI10.Name = "UI10";
            this.UI10.Size = new System.Drawing.Size(42, 20);
            this.UI10.TabIndex = 1;
            this.UI10.Text = "";
            this.UI10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI10.Visible = false;
            // 
            // UI09
            // 
            this.UI09.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.UI09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI09.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI09.ForeColor = System.Drawing.Color.White;
            this.UI09.Location = new System.Drawing.Point(603, 13);
            this.UI09.Name = "UI09";
            this.UI09.Size = new System.Drawing.Size(160, 20);
            this.UI09.TabIndex = 1;
            this.UI09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLogo
            // 
            this.lblLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.lblLogo.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLogo.Location = new System.Drawing.Point(8, 8);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(1, 30);
            this.lblLogo.TabIndex = 0;
            // 
            // navbar
            // 
            this.navbar.BackColor = System.Drawing.Color.White;
            this.navbar.Controls.Add(this.navMenu);
            this.navbar.Dock = System.Windows.Forms.DockStyle.Left;
            this.navbar.Location = new System.Drawing.Point(0, 46);
            this.navbar.Name = "navbar";
            this.navbar.Size = new System.Drawing.Size(100, 722);
            this.navbar.TabIndex = 0;
            // 
            // navMenu
            // 
            this.navMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.navMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navMenu.Location = new System.Drawing.Point(0, 0);
            this.navMenu.Name = "navMenu";
            this.navMenu.Size = new System.Drawing.Size(100, 722);
            this.navMenu.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.main);
            this.Controls.Add(this.navbar);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.UI07);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标签工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.main.ResumeLayout(false);
            this.topMenu.ResumeLayout(false);
            this.UI07.ResumeLayout(false);
            this.UI07.PerformLayout();
            this.navbar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
