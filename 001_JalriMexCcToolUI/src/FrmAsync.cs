/*
 * A settings window for syncing electronic price labels, with a second tab that controls a local
 * Windows service. Load copies saved values from the ini store into the controls, and the brand
 * choice decides which fields are shown. Save checks the inputs and writes them back; for brands
 * containing "BSJ" it also runs SendBLL.Check and CheckShop on a worker thread. The sync button
 * saves first, then pushes shop data through Tb_ShopspBLL and SendBLL. ServiceState sets
 * _mqtt_state, and Save reads it, so settings cannot be saved while the service runs; RefreshSvc
 * keeps that flag current every five seconds.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public partial class FrmAsync : FrmBase
    {
        /// <summary>
        /// Both properties are used directly by the save, sync and service handlers without null
        /// checks, so they must be assigned before any of those handlers run.
        /// </summary>
        public ISendBLL SendBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        /// <summary>
        /// 当前Tab页，1为同步设置
        /// </summary>
        private int _tab = 1;
        public FrmAsync()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Static, so every instance of this form shares one settings file under DirUtil.SvcDir.
        /// Its Remember section holds the Uninstall, StopSvc and Version values that ServiceState
        /// reads, plus the values that btnOpen_Click writes for the service.
        /// </summary>
        private static IniUtil svcini = new(DirUtil.SvcDir + @"cache\Setting.ini");
        /// <summary>
        /// Offers exactly two brand values, BSJESL and HANSHOWESL, with language-translated display
        /// texts. It restores the saved settings, applies brand defaults and then starts the status
        /// polling loop.
        /// </summary>
        private void FrmEslParameter_Load(object sender, EventArgs e)
        {
            bool value;

            Dictionary<string, object> _items = new()
            {
                { LangUtil.GetLanguageText("宝士杰电子价签"), "BSJESL" },
                { LangUtil.GetLanguageText("汉朔电子价签"),  "HANSHOWESL" }
            };
            txtBrand.Items = _items;

            // A missing brand, or one that is not among the two values, falls back to BSJESL. For
            // example, a saved "ABC" shows as BSJESL.
            var _brand = ini.GetValue("ESLSETTING", "BRAND");
            if (!string.IsNullOrEmpty(_brand) && _items.ContainsValue(_brand))
            {
                txtBrand.Value = _brand;
            }
            else
            {
                txtBrand.Value = "BSJESL";
            }
            // Applies the field visibility and titles for the restored brand. The handler never
            // reads its arguments, so passing nulls is fine.
            TxtBrand_TextValueChanged(null, null);
            txtBrand.Visible = value = true;

            txtAutoSendLabel.Checked = ini.GetValue("Product", "AutoSendLabel") == "1";

            txtMQTT.Checked = ini.GetValue("ESLSETTING", "MQTT") == "1";

            // TryParse leaves 0 when the text is missing or invalid. So "", "abc" or "-3" all
            // become 1, which is the up-down control's minimum (its range is 1 to 1000).
            int.TryParse(ini.GetValue("Product", "AutoSleep"), out int _as);
            if (_as <= 0)
            {
                _as = 1;
            }
            txtAutoSleep.Value = _as;

            txtDomain.Value = ini.GetValue("ESLSETTING", "DOMAIN");

            txtUserCode.Value = ini.GetValue("ESLSETTING", "USERCODE");

            txtStoresCode.Value = ini.GetValue("ESLSETTING", "STORESCODE");

            txtCertificate.Value = ini.GetValue("ESLSETTING", "CERTIFICATE");

            // Save stores the password through EncryptUtil.MD5Encrypt, and this reverses it. It is
            // only decoded when something was stored.
            var _pwd = ini.GetValue("ESLSETTING", "PASSWORD");
            if (!string.IsNullOrEmpty(_pwd))
            {
                txtPassword.Value = EncryptUtil.MD5Decrypt(_pwd);
            }
            // BSJESL defaults: an empty store code becomes "1000" and an empty password becomes
            // "123456". Saved values are never overwritten.
            if ((txtBrand.Value?.ToString() ?? "") == "BSJESL")
            {
                txtPassword.PasswordChar = '●';
                if (string.IsNullOrEmpty(txtStoresCode.Value))
                {
                    txtStoresCode.Value = "1000";
                }
                if (string.IsNullOrEmpty(txtPassword.Value))
                {
                    txtPassword.Value = "123456";
                }
            }
            // Starts a background loop that runs until the form is disposed, so it is started once
            // per form instance, from Load.
            RefreshSvc();
        }
        /// <summary>
        /// The test is a substring match, so any brand value containing "BSJ" takes the first
        /// branch. That branch hides the domain, certificate and file-select controls, shows the
        /// MQTT checkbox and relabels the user and password fields as a login. Other brands reverse
        /// this.
        /// </summary>
        private void TxtBrand_TextValueChanged(object sender, EventArgs e)
        {
            if ((txtBrand.Value?.ToString() ?? "").Contains("BSJ"))
            {
                txtCertificate.Visible = txtDomain.Visible = btnSelect.Visible = false;
                txtPassword.Title = LangUtil.GetLanguageText("登录密码：");
                txtUserCode.Title = LangUtil.GetLanguageText("登录账号：");
                txtUserCode.Prompt = LangUtil.GetLanguageText("请输入价签账号");
                txtMQTT.Visible = true;
            }
            else
            {
                txtMQTT.Visible = false;
                txtCertificate.Visible = txtDomain.Visible = btnSelect.Visible = true;
                txtPassword.Title = LangUtil.GetLanguageText("证书秘钥：");
                txtUserCode.Title = LangUtil.GetLanguageText("客户编码：");
                txtUserCode.Prompt = LangUtil.GetLanguageText("请输入客户编码");
            }
            // Set again after either branch so both titles keep the same 150 width the designer
            // uses.
            txtPassword.TitleWidth = 150;
            txtUserCode.TitleWidth = 150;
        }
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            // Only .p12 files can be picked. Only the chosen path is kept in the field; the file
            // itself is left where it is.
            OpenFileDialog ofd = new() { Filter = "Files (*.p12)|*.p12" };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtCertificate.Value = ofd.FileName;
            }
        }
        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Save shows its own message for every failure it reports, so this handler only adds the
        /// success notice.
        /// </summary>
        private async void BtnSave_Click(object sender, EventArgs e)
        {
            MaskPanel mask = new(this, 30, true);
            var _ok = await Save();
            mask.Dispose();
            if (_ok)
            {
                using Messages msg = new("保存成功", true);
                msg.ShowDialog(this);
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        private async Task<bool> Save()
        {
            bool _ok;
            // _mqtt_state comes from the last ServiceState call. While the service is reported
            // running, nothing is written.
            if (_mqtt_state)
            {
                using Messages msg = new("请先关闭本地价签服务", true);
                msg.ShowDialog(this);
                return false;
            }
            var _brand = (txtBrand.Value?.ToString() ?? "");
            var _domain = txtDomain.Value ?? "";
            var _user = txtUserCode.Value ?? "";
            var _store = txtStoresCode.Value ?? "";
            var _cert = txtCertificate.Value ?? "";
            var _pwd = txtPassword.Value ?? "";
            // Checks run in this order: brand, then user code, then (for brands without "BSJ")
            // domain, then store code. Each failure reuses the field's own prompt text as the
            // message.
            if (string.IsNullOrEmpty(_brand))
            {
                using Messages msg = new("请选择价签品牌", true);
                msg.ShowDialog(this);
                return false;
            }
            if (string.IsNullOrEmpty(_user))
            {
                using Messages msg = new(txtUserCode.Prompt, true);
                msg.ShowDialog(this);
                return false;
            }
            if (!_brand.Contains("BSJ"))
            {
                if (string.IsNullOrEmpty(_domain))
                {
                    using Messages msg = new(txtDomain.Prompt, true);
                    msg.ShowDialog(this);
                    return false;
                }
                if (string.IsNullOrEmpty(_store))
                {
                    using Messages msg = new(txtStoresCode.Prompt, true);
                    msg.ShowDialog(this);
                    return false;
                }
            }

            // APPID and APPSECRET are cleared on every save. btnOpen_Click refuses to start while
            // APPID is empty, and nothing in this form writes APPID back.
            ini.SetValue("ESLSETTING", "APPID", null);
            ini.SetValue("ESLSETTING", "APPSECRET", null);

            // The fields are written before any remote check. So a failed BSJ check still leaves
            // these new values stored.
            ini.SetValue("ESLSETTING", "DOMAIN", _domain);

            ini.SetValue("ESLSETTING", "USERCODE", _user);

            ini.SetValue("ESLSETTING", "STORESCODE", _store);

            ini.SetValue("ESLSETTING", "CERTIFICATE", _cert);

            ini.SetValue("ESLSETTING", "PASSWORD", EncryptUtil.MD5Encrypt(_pwd));

            ini.SetValue("ESLSETTING", "BRAND", _brand);

            if (_brand.Contains("BSJ"))
            {
                // Runs off the UI thread. CheckShop runs only when Check succeeds and its Data is
                // an AppIdModel. A CheckShop failure replaces the result; otherwise Check's own
                // result is returned. If Data is some other type, Check's result passes through
                // unchanged.
                var _result = await Task.Run(() =>
                {
                    var _res = SendBLL.Check();
                    if (!_res.Success || _res.Data == null)
                    {
                        return _res;
                    }
                    AppIdModel _app = _res.Data as AppIdModel;
                    if (_app == null)
                    {
                        return _res;
                    }
                    var _res2 = SendBLL.CheckShop(_app);
                    if (!_res2.Success)
                    {
                        return _res2;
                    }
                    return _res;
                });
                if (!_result.Success)
                {
                    using Messages msg = new(_result.Message.FirstOrDefault(), true, false);
                    msg.ShowDialog(this);
                    return false;
                }
            }
            else
            {
                // Brands without "BSJ" have no MQTT option, so it is forced off both in the ini
                // store and on the checkbox.
                ini.SetValue("ESLSETTING", "MQTT", "0");
                txtMQTT.Checked = false;
            }

            // This conflict is checked after the connection settings are written. Returning here
            // leaves MQTT and the auto-sync values as they were before.
            if (txtAutoSendLabel.Checked && txtMQTT.Checked)
            {
                using Messages msg = new("自动同步与MQTT同步不能同时启用！", true, false);
                msg.ShowDialog(this);
                return false;
            }
            ini.SetValue("ESLSETTING", "MQTT", txtMQTT.Checked ? "1" : "0");

            ini.SetValue("PRODUCT", "AUTOSLEEP", txtAutoSleep.Value.ToString());

            // Stored as "1" or null. Load treats any value other than "1" as unchecked.
            ini.SetValue("PRODUCT", "AutoSendLabel", (txtAutoSendLabel.Checked ? "1" : null));

            _ok = true;

            return _ok;
        }
        /// <summary>
        /// Returns early if Save fails, disposing the mask first. Otherwise it loads every shop
        /// record (GetList with null), passes them to AddESL, then calls SendBLL.Async. A non-empty
        /// list from AddESL replaces the Data of Async's result.
        /// </summary>
        private async void BtnAsync_Click(object sender, EventArgs e)
        {
            MaskPanel mask = new(this, 30, true);

            bool _ok = await Save();
            if (!_ok)
            {
                mask.Dispose();
                return;
            }
            var _result = await Task.Run(() =>
            {
                var _shops = Tb_ShopspBLL.GetList(null);
                var _ok_list = Tb_ShopspBLL.AddESL(_shops);

                var _res = SendBLL.Async();
                if (_res != null && _ok_list != null && _ok_list.Any())
                {
                    _res.Data = _ok_list;
                }
                return _res;
            });
            mask.Dispose();
            using (Messages msg = new(_result.Message.FirstOrDefault(), true, false))
            {
                msg.ShowDialog(this);
            }
            // This is a type test. Any List<CyESLModel> in Data, whether from AddESL or from Async
            // itself, opens the error form and skips the success handling below.
            var _errs = _result.Data as List<CyESLModel>;
            if (_errs != null)
            {
                using FrmEslError frm = AutoFac.Resolve<FrmEslError>();
                frm._list = _errs;
                frm.ShowDialog(this);
                return;
            }
            if (_result.Success)
            {
                ini.SetValue("Product", "AutoSendLabel", (txtAutoSendLabel.Checked ? "1" : null));
                // The Enter key path calls this handler with a null sender, so the form closes
                // only when the button was clicked.
                if (sender != null)
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Enter anywhere in the form runs the sync, and returning true stops the key from going
        /// any further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                BtnAsync_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 更多设置
        /// <summary>
        /// 更多设置
        /// </summary>
        private bool _more;

        /// <summary>
        /// Tab value 1 is the settings page. Any other value shows UI02, which sits in front of
        /// UI01 in the control order, and refreshes the service state right away.
        /// </summary>
        private void Tab_ValueChanged(object sender, EventArgs e)
        {
            _tab = tab.Value;
            UI02.Visible = _tab != 1;
            if (UI02.Visible)
            {
                ServiceState();
            }
        }
        /// <summary>
        /// service state
        /// </summary>
        private bool _mqtt_state;
        /// <summary>
        /// Queries the service on a worker thread, and any exception counts as not running. A
        /// running service clears the Uninstall and StopSvc flags. The status text is then picked
        /// in order: running, else Uninstall = "1", else StopSvc = "1", else the plain not-started
        /// text.
        /// </summary>
        private async void ServiceState()
        {
            var _state = await Task.Run(() =>
            {
                try
                {
                    ServiceUtil su = new(Global.ServiceName);
                    if (su.sc != null && su.GetStatus() == ServiceControllerStatus.Running)
                    {
                        svcini.SetValue("Remember", "Uninstall", null);
                        svcini.SetValue("Remember", "StopSvc", null);
                        return true;
                    }
                }
                catch (Exception)
                {
                }
                return false;
            });
            _mqtt_state = _state;
            var _un = svcini.GetValue("Remember", "Uninstall");
            var _no = svcini.GetValue("Remember", "StopSvc");
            txtState.Text = (_mqtt_state ? "已开启" : (_un == "1" ? "已卸载" : (_no == "1" ? "未开启（服务权限）" : "未开启")));
            txtVersion.Text = svcini.GetValue("Remember", "Version");
            // Running: Open is greyed out and disabled, Close and More are shown. The
            // more-settings state is left alone, so repeated polls keep the user's choice.
            if (_mqtt_state)
            {
                btnOpen.Enabled = false;
                btnOpen._BackColor = Color.FromArgb(228, 228, 228);
                btnOpen._BorderColor = btnOpen._BackColor;
                btnOpen.ForeColor = Color.FromArgb(148, 148, 148);
                btnClose.Visible = true;
                btnMore.Visible = true;
            }
            else
            {
                btnOpen.Enabled = true;
                btnOpen._BackColor = Color.FromArgb(101, 133, 243);
                btnOpen._BorderColor = btnOpen._BackColor;
                btnOpen.ForeColor = Color.White;
                btnMore.Visible = false;
                btnClose.Visible = false;
                // _more is set just before btnMore_Click flips it. If not uninstalled: More is
                // hidden, _more ends false and the details are hidden. If uninstalled: _more goes
                // from false to true with More visible, so version, update, uninstall and log are
                // shown.
                _more = true;
                if (_un == "1")
                {
                    btnMore.Visible = true;
                    _more = false;
                }
                btnMore_Click(null, null);
            }
        }

        /// <summary>
        /// Flips the expanded state and its arrow image. The detail controls show only when the
        /// More label itself is visible and _more is true.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            _more = !_more;
            if (_more)
            {
                btnMore.Image = Properties.Resources.more2;
            }
            else
            {
                btnMore.Image = Properties.Resources.more1;
            }
            if (btnMore.Visible)
            {
                lblVersion.Visible = txtVersion.Visible = btnUpdate.Visible = btnUninstall.Visible = btnLog.Visible = _more;
            }
            else
            {
                lblVersion.Visible = txtVersion.Visible = btnUpdate.Visible = btnUninstall.Visible = btnLog.Visible = false;
            }
        }
        /// <summary>
        /// 开启服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnOpen_Click(object sender, EventArgs e)
        {
            MaskPanel mask;
            BaseResult _res;
            // Requires an APPID in the ini store before anything else runs.
            if (string.IsNullOrEmpty(ini.GetValue("ESLSETTING", "APPID")))
            {
                using Messages msg = new("请先进行同步设置，保存后再开启本地价签服务！", true, false, "知道了");
                msg.ShowDialog(this);
                return;
            }

            mask = new MaskPanel(this, 30, true, "正在检查服务器");

            // CheckService runs off the UI thread. A null or failed result shows its first
            // message, if any, and stops.
            _res = await Task.Run<BaseResult>(() =>
            {
                return SendBLL.CheckService();
            });
            mask.Dispose();
            if (_res == null || !_res.Success)
            {
                using var msg = new Messages(_res?.Message?.FirstOrDefault(), true, false, "知道了");
                msg.ShowDialog(this);
                return;
            }

            using (Messages msg = new("确定要开启服务吗？", false, false, null, null, 1, "注：如启用本地服务，请确保本机IP地址与电子价签处在同一个网段，且可互相连接"))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // The value is thrown away; only reading the property matters here.
            _ = DirUtil.SvcCacheDir;
            mask = new MaskPanel(this, 30, true, "正在启动服务");
            // Reuses the CheckService result object and clears its messages, so the success flag
            // starts as true.
            _res = await Task.Run(() =>
            {
                try
                {
                    _res.Message.Clear();
                    var _dir = DirUtil.SvcDir;
                    if (!Directory.Exists(_dir)) Directory.CreateDirectory(_dir);
                    var _fpath = _dir + @"JalriMex.EslService.exe";
                    var _name = Global.ServiceName;

                    // An exe without font.zip beside it is treated as an old install. If the
                    // service is registered, UNINSTALL.bat runs; then the service is uninstalled
                    // through ServiceUtil and the exe deleted, ignoring delete errors. That forces
                    // the download below.
                    if (!File.Exists(_dir + "font.zip") && File.Exists(_fpath))
                    {
                        var _su = new ServiceUtil(_name);
                        if (_su.sc != null)
                        {
                            var _batpath = _dir + @"\UNINSTALL.bat";
                            if (File.Exists(_batpath))
                            {
                                CmdUtil.Execute(null, _dir, _batpath);
                            }
                        }
                        _su = new ServiceUtil(_name);
                        if (_su.sc != null)
                        {
                            _su.UninstallService();
                        }
                        try
                        {
                            File.Delete(_fpath);
                        }
                        catch
                        {
                        }
                    }
                    // With no exe, the service zip is downloaded into the service folder and
                    // extracted there. Only a failed extraction returns early.
                    if (!File.Exists(_fpath))
                    {
                        var _zippath = _dir + @"bsjeslservice.zip";
                        string _dirpath = _dir ?? "";
                        if (!Directory.Exists(_dirpath))
                        {
                            Directory.CreateDirectory(_dirpath);
                        }
                        var _download = "https://downloads.example/bsjeslservice.zip";
                        Tb_ShopspBLL.Download(_download, _zippath);
                        if (!File.Exists(_zippath))
                        {
                            _res.Success = false;
                            _res.Message.Add("下载失败=>" + _download);
                        }
                        if (!ZipUtil.ExeAllDeComp(_zippath, _dirpath, true, true))
                        {
                            _res.Success = false;
                            _res.Message.Add("解压文件出错");
                            return _res;
                        }
                    }

                    // Copies the connection values from the ini store into the REMEMBER section of
                    // svcini. APPID is then read back to confirm the write took effect before
                    // installing.
                    var _appid = ini.GetValue("ESLSETTING", "APPID");
                    var _appsecret = ini.GetValue("ESLSETTING", "APPSECRET");
                    var _online = ini.GetValue("Product", "URL");
                    var _storescode = ini.GetValue("ESLSETTING", "STORESCODE");
                    var _usercode = ini.GetValue("ESLSETTING", "USERCODE");

                    #region 写服务端INI文件
                    svcini.SetValue("REMEMBER", "APPID", _appid);
                    svcini.SetValue("REMEMBER", "APPSECRET", _appsecret);
                    svcini.SetValue("REMEMBER", "URL", _online);
                    svcini.SetValue("REMEMBER", "STORESCODE", _storescode);
                    svcini.SetValue("REMEMBER", "USERCODE", _usercode);
                    if (string.IsNullOrEmpty(svcini.GetValue("REMEMBER", "APPID")))
                    {
                        _res.Success = false;
                        _res.Message.Add("服务启动失败，请重试");
                        return _res;
                    }
                    #endregion

                    // If the service is not registered, INSTALL.bat runs. Registration is then
                    // polled up to 100 times at 200 ms, which is 20 seconds.
                    ServiceUtil su = new ServiceUtil(_name);
                    if (su.sc == null)
                    {
                        var _batpath = _dir + @"\INSTALL.bat";
                        if (File.Exists(_batpath))
                        {
                            CmdUtil.Execute(null, _dir, _batpath);
                        }
                    }
                    for (int i = 0; i < 100; i++)
                    {
                        Thread.Sleep(200);
                        su = new ServiceUtil(_name);
                        if (su.sc != null)
                        {
                            break;
                        }
                    }
                    // Starts the service if needed, then waits up to another 20 seconds (100 × 200
                    // ms) for Running before reporting failure.
                    if (su.sc != null)
                    {
                        if (su.GetStatus() != ServiceControllerStatus.Running)
                        {
                            su.StartService();
                        }
                        for (int i = 0; i < 100; i++)
                        {
                            Thread.Sleep(200);
                            if (su.GetStatus() == ServiceControllerStatus.Running)
                            {
                                _res.Success = true;
                                _res.Message.Add("服务已启动");
                                return _res;
                            }
                        }
                    }
                    _res.Success = false;
                    _res.Message.Add("服务启动失败");
                }
                catch (Exception ex)
                {
                    // The exception text is added to the messages, and the first message is what
                    // the user sees.
                    _res.Message.Add(ex.Message);
                }
                return _res;
            });
            mask.Dispose();
            // Refreshes the buttons and status text before showing the result.
            ServiceState();
            using (Messages msg = new(_res.Message.FirstOrDefault(), true, false))
            {
                msg.ShowDialog(this);
            }
        }
        /// <summary>
        /// 关闭服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnClose_Click(object sender, EventArgs e)
        {
            // Confirms first, then stops the service on a worker thread. The message shown is
            // whichever was added first to the result.
            using (Messages msg = new("确定要关闭服务吗？", false, false))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            MaskPanel mask = new(this, 30, true, "正在关闭服务");

            BaseResult _res = new();
            _res = await Task.Run(() =>
            {
                try
                {
                    ServiceUtil su = new(Global.ServiceName);
                    if (su.sc == null)
                    {
                        _res.Success = false;
                        _res.Message.Add("服务未安装");
                    }
                    if (su.sc != null)
                    {
                        if (su.GetStatus() != ServiceControllerStatus.Stopped)
                        {
                            su.StopService();
                        }
                        if (su.GetStatus() == ServiceControllerStatus.Stopped)
                        {
                            _res.Success = true;
                            _res.Message.Add("服务已关闭");
                        }
                    }
                    _res.Success = false;
                    _res.Message.Add("服务已停止");
                }
                catch (Exception ex)
                {
                    _res.Message.Add(ex.Message);
                }
                return _res;
            });
            mask.Dispose();
            ServiceState();
            using (Messages msg = new(_res.Message.FirstOrDefault(), true, false))
            {
                msg.ShowDialog(this);
            }
        }
        /// <summary>
        /// 升级服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            using FrmSvcUpdate frm = AutoFac.Resolve<FrmSvcUpdate>();
            // After FrmSvcUpdate returns Yes, the Version value in svcini is checked once a
            // second. The wait ends when it differs from the value read before, when the form is
            // disposed, or when a read throws; the version label is then refreshed.
            if (frm.ShowDialog(this) == DialogResult.Yes)
            {
                var _ver1 = svcini.GetValue("Remember", "Version");
                await Task.Run(() =>
                {
                    while (!IsDisposed)
                    {
                        try
                        {
                            var _ver2 = svcini.GetValue("Remember", "Version");
                            if (_ver1 != _ver2)
                            {
                                return;
                            }
                            Thread.Sleep(1000);
                        }
                        catch (Exception)
                        {
                            break;
                        }
                    }
                });
                txtVersion.Text = svcini.GetValue("Remember", "Version");
            }
        }
        /// <summary>
        /// 卸载服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnUninstall_Click(object sender, EventArgs e)
        {
            using (Messages msg = new("确定要卸载服务吗？", false, false))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            MaskPanel mask = new(this, 30, true, "正在卸载服务");

            BaseResult _res = new();
            var _dir = DirUtil.SvcDir;
            // Ensures the service folder exists on the UI thread before the worker builds the
            // batch file path inside it.
            if (!Directory.Exists(_dir))
            {
                Directory.CreateDirectory(_dir);
            }
            _res = await Task.Run(() =>
            {
                try
                {
                    var _name = Global.ServiceName;
                    ServiceUtil su = new(_name);
                    // If the service is registered, UNINSTALL.bat runs first. It then counts as
                    // uninstalled either when UninstallService returns true or when the service is
                    // no longer registered.
                    if (su.sc != null)
                    {
                        var _batpath = _dir + @"\UNINSTALL.bat";
                        if (File.Exists(_batpath))
                        {
                            CmdUtil.Execute(null, _dir, _batpath);
                        }
                    }
                    su = new ServiceUtil(_name);
                    if (su.sc != null && su.UninstallService())
                    {
                        _res.Success = true;
                        _res.Message.Add("服务已卸载");
                        return _res;
                    }
                    if (su.sc == null)
                    {
                        _res.Success = true;
                        _res.Message.Add("服务已卸载");
                        return _res;
                    }
                    _res.Success = false;
                    _res.Message.Add("服务卸载失败");
                }
                catch (Exception ex)
                {
                    _res.Message.Add(ex.Message);
                }
                return _res;
            });
            mask.Dispose();
            if (_res.Success)
            {
                try
                {
                    // Sets the flag that ServiceState reads to show the uninstalled text and keep
                    // More visible; ServiceState clears it again once the service is found
                    // running.
                    svcini.SetValue("Remember", "Uninstall", "1");
                }
                catch (Exception)
                {
                }
            }
            ServiceState();
            using (Messages msg = new(_res.Message.FirstOrDefault(), true, false))
            {
                msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 查看日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLog_Click(object sender, EventArgs e)
        {
            using FrmSvcLogs frm = AutoFac.Resolve<FrmSvcLogs>();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 刷新服务状态
        /// </summary>
        public void RefreshSvc()
        {
            // A background loop runs until the form is disposed. Every five seconds, but only
            // while the service tab is showing, it marshals ServiceState onto the UI thread with
            // Invoke. Exceptions are swallowed, and the finally block makes every path, including
            // continue, sleep before the next check.
            try
            {
                Task.Run(() =>
                {
                    while (!IsDisposed)
                    {
                        try
                        {
                            if (_tab != 1)
                            {
                                Invoke(new Action(() =>
                                {
                                    ServiceState();
                                }));
                            }
                            continue;
                        }
                        catch
                        {
                            continue;
                        }
                        finally
                        {
                            Thread.Sleep(5000);
                        }
                    }
                });
            }
            catch
            {
            }
        }
        #endregion
    }
}
