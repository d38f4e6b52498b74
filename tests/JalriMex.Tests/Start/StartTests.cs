/*
 * Tests the start-up and login paths. The constructor starts a local HTTP server and deletes the
 * local database and user data files. It writes the server address and this machine's values to
 * the ini, clears the values that the setting BLL caches so they are read again, and runs the
 * database update. The tests log in per edition and register a POP account and reset its password.
 * They also open the item manager by hosted login, switch the server address and the interface
 * language, check request signing and gzip replies, and launch the program with a saved key.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.StubServer;
using JalriMex.UI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace JalriMex.Tests.Start
{
    /// <summary>
    /// The start chain and login against the stand-in server started here, through the
    /// program's classes as AutoFac wires them; the server's address is the program's own setting
    /// (ini [Remember] URL / POPURL).
    /// </summary>
    public class StartTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "jalrimex-start-" + Guid.NewGuid().ToString("N"));
        readonly Server server;

        public StartTests()
        {
            server = new Server(0, dir).Start();
            // Deleting both files means every test starts without a local database or user data.
            // Backslashes become this host's separator.
            foreach (var file in new[] { DirUtil.DataBase, DirUtil.UserData })
                File.Delete(file.Replace('\\', Path.DirectorySeparatorChar));
            BaseUtil.ini.SetValue(Global.Remember, "URL", server.Url);
            BaseUtil.ini.SetValue(Global.Remember, "POPURL", server.Url);
            BaseUtil.ini.SetValue(Global.Remember, "MAC", "02-00-00-00-00-09");
            BaseUtil.ini.SetValue(Global.Remember, "IP", "127.0.0.1");
            BaseUtil.ini.SetValue(Global.Remember, "Osversion", "Linux");
            BaseUtil.ini.SetValue(Global.Remember, "DeviceName", "xvfb");
            // The program reads the address and this machine's values once: as at its start, from the ini.
            var settings = AutoFac.Resolve<ISettingBLL>();
            settings.SetUrl();
            var bll = (JalriMex.BLL.BaseBLL)settings;
            // Nulling the cached fields makes the next request take the MAC, IP, OS and device
            // name just written.
            bll.mac = bll.ip = bll.osversion = bll.device_name = null;
            // As FrmLogin's Load does before a login.
            AutoFac.Resolve<IDbUpdateBLL>().Update();
        }

        public void Dispose()
        {
            PUtil.TYPE = PTYPE.NONE;
            server.Stop();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Blocks on the task with Result, so each call returns only after the server has answered.
        /// </summary>
        static BaseResult Login(string username, string password) =>
            AutoFac.Resolve<IAccountBLL>().Login(new Hashtable { { "username", username }, { "password", password } }).Result;

        [Fact]
        public void EslLoginTakesTheAccountAndAWrongPasswordIsRefusedWithTheServersMessage()
        {
            PUtil.TYPE = PTYPE.ESL;

            // The refusal carries the server's message unchanged.
            var refused = Login("esl", "wrong");
            Assert.False(refused.Success);
            Assert.Equal("账号或密码错误", refused.Message.Single());

            Assert.True(Login("esl", "123456").Success);
            // A successful login fills LoginInfo and stores the master user id in the ini.
            Assert.Equal("价签店长", LoginInfo.mc_user);
            Assert.Equal("100", BaseUtil.ini.GetValue(Global.Remember, "ID_MASTERUSER"));
        }

        [Fact]
        public void LblLoginRegistersTheTerminalAndAStoppedTerminalIsRefused()
        {
            PUtil.TYPE = PTYPE.LBL;

            Assert.True(Login("lbl", "123456").Success);
            // An LBL login registers exactly one terminal row, carrying the MAC set in the
            // constructor.
            var terminal = Assert.Single(server.Table("terminals"));
            Assert.Equal("02-00-00-00-00-09", (string)terminal["mac"]);

            // The row is edited in place in the server's table, so the next login sees the
            // terminal as stopped.
            terminal["flag_stop"] = 1;
            var refused = Login("lbl", "123456");
            Assert.False(refused.Success);
            Assert.StartsWith("终端被停用", refused.Message.Single());
        }

        [Fact]
        public void PopAccountIsRegisteredWithCaptchaAndSmsCodesThenItsPasswordIsReset()
        {
            PUtil.TYPE = PTYPE.POP;
            var register = AutoFac.Resolve<IRegisterBLL>();
            // Requesting the captcha image records its code in the server's captcha table, which
            // Code reads back.
            Assert.IsType<System.Drawing.Bitmap>(register.GetVaildCode(null).Result.Data);
            string Code(string table) => (string)server.Table(table).Last()["code"];
            var captcha = Code("captcha");

            // A wrong captcha refuses the SMS request. The right one makes the server record an
            // SMS code.
            Assert.False(register.GetPhoneCode(new Hashtable { { "vaildphone", "13911112222" }, { "vaildcode", "0" }, { "type", "0" } }).Result.Success);
            Assert.True(register.GetPhoneCode(new Hashtable { { "vaildphone", "13911112222" }, { "vaildcode", captcha }, { "type", "0" } }).Result.Success);
            // Registration takes the same captcha together with the last recorded SMS code.
            var account = new Hashtable { { "phone", "13911112222" }, { "password", "first1" }, { "img_code", captcha }, { "phonevaildcode", Code("sms") } };
            Assert.True(register.Register(account).Result.Success);
            Assert.True(Login("13911112222", "first1").Success);

            // The reset reuses the last SMS code. Afterwards the old password fails and the new
            // one logs in.
            Assert.True(register.ResetPwd(new Hashtable { { "phone", "13911112222" }, { "password", "second2" }, { "password2", "second2" }, { "img_code", captcha }, { "phonevaildcode", Code("sms") } }).Result.Success);
            Assert.False(Login("13911112222", "first1").Success);
            Assert.True(Login("13911112222", "second2").Success);
        }

        [Fact]
        public void HostedLoginOpensTheItemManager()
        {
            // busin_url points the hosted session at this server, and the LBL edition makes
            // FrmInit return the item manager.
            var model = new Account { id_user = "201", id_user_master = "200", id_shop = "2001", id_shop_master = "200", mc_user = "收银员", mc_shop = "二号店", busin_url = server.Url };
            Form form = null;
            Ui.Run(() => form = new FrmInit().SSOLogin(model, 0, (int)PTYPE.LBL));

            Assert.IsType<FrmItemManager>(form);
            Assert.Equal("收银员", LoginInfo.mc_user);
            // Reset so that later tests run with IsDll false.
            Global.IsDll = false;
        }

        [Fact]
        public void SetUrlTakesTheNewAddressAndGetPlatformReadsIt()
        {
            PUtil.TYPE = PTYPE.CYVIBEX;
            // A second server whose platform table is marked "1". The first server is not seeded
            // and answers "0".
            var other = new Server(0, Path.Combine(dir, "other")).Start();
            other.Table("platform").Add(new JObject { ["IsPlatform"] = "1" });
            var setting = AutoFac.Resolve<ISettingBLL>();
            try
            {
                Assert.Equal("0", setting.GetPlatform().Result.Data);
                BaseUtil.ini.SetValue(Global.Remember, "URL", other.Url);
                // SetUrl rereads the address from the ini. Without it, GetPlatform would still ask
                // the first server.
                setting.SetUrl();
                Assert.Equal("1", setting.GetPlatform().Result.Data);
            }
            finally
            {
                other.Stop();
            }
        }

        [Fact]
        public void InterfaceLanguageIsOneStateAndTranslatesFromTheProgramsSheet()
        {
            // Static language state, saved so that the finally block can restore it for other
            // tests.
            var (saved, sheet, langs) = (UI.LangUtil.Lang, DirUtil._LangExcel, UI.LangUtil.langs);
            try
            {
                // As a start in English with no sheet yet: the program writes out its own and reads it.
                DirUtil.LangExcel = null;
                UI.LangUtil.langs = null;
                File.Delete((DirUtil.CacheDir + @"files\language_en_us.xlsx").Replace('\\', Path.DirectorySeparatorChar));
                // Set through the utility library's LangUtil. The next assert shows the UI's
                // LangUtil reads the same value.
                global::JalriMex.LabelBuild.Utility.LangUtil.Lang = MultiLang.en_us;
                Assert.Equal(MultiLang.en_us, UI.LangUtil.Lang);
                // Worked example: 登录 comes out as "Log in" from the sheet written out for English.
                Assert.Equal("Log in", UI.StringExtension.ToLang("登录"));
            }
            finally
            {
                (UI.LangUtil.Lang, DirUtil.LangExcel, UI.LangUtil.langs) = (saved, sheet, langs);
            }
        }

        [Fact]
        public void ASwitchOfLanguageShowsTheNewOneAtItsFirstStartAndKeepsTheChineseSourceTexts()
        {
            var (saved, sheet, langs, exist) = (UI.LangUtil.Lang, DirUtil._LangExcel, UI.LangUtil.langs, ConcurrentUtil.LangsExist.ToArray());
            var controller = typeof(FrmLogin).Assembly.GetType("JalriMex.UI.LangController");
            // _init and _fileLock are non-public statics, so they are reached by reflection.
            var loaded = controller.GetField("_init", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var saving = (SemaphoreSlim)controller.GetField("_fileLock", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // read once the window's save is done: Mono empties a file that is opened for writing while it is read
            var changed = typeof(ConcurrentUtil).GetField("LangsChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // Kept waits until no change is pending and the file lock is free (CurrentCount 1). It
            // then reports whether column A of the sheet has a row equal to key.
            bool Kept(string key) => Ui.Until(() => !(bool)changed.GetValue(null) && saving.CurrentCount == 1)
                && MiniExcelLibs.MiniExcel.Query(DirUtil.LangExcel.Replace('\\', Path.DirectorySeparatorChar)).Any(r => r.A == key);
            try
            {
                // the cache's folder of files, which nothing may have made yet under the test host
                foreach (var file in Directory.CreateDirectory((DirUtil.CacheDir + "files").Replace('\\', Path.DirectorySeparatorChar)).GetFiles("language*.xlsx"))
                    file.Delete();
                // a start in Spanish, then one in English: the login window, its new texts (注册) kept on the sheet once shown, not its translated ones
                foreach (var (lang, text) in new[] { (MultiLang.es_es, "Iniciar sesión"), (MultiLang.en_us, "Log in") })
                {
                    (global::JalriMex.LabelBuild.Utility.LangUtil.Lang, DirUtil.LangExcel, UI.LangUtil.langs) = (lang, null, null);
                    // Clearing the known texts and _init makes the login window load the language
                    // as it would at a first start.
                    ConcurrentUtil.LangsExist.Clear();
                    loaded.SetValue(null, false);
                    Ui.Run(() =>
                    {
                        using (var login = AutoFac.Resolve<FrmLogin>())
                        {
                            login.Show();
                            Assert.Equal(text, Ui.Field<Control>(login, "UI0106").Text);
                            // 注册 is a Chinese source text shown on the login window, so it is kept
                            // on the sheet. The translated text itself must not be.
                            Assert.True(Kept("注册"));
                            Assert.False(Kept(text));
                        }
                    });
                }
            }
            finally
            {
                (UI.LangUtil.Lang, DirUtil.LangExcel, UI.LangUtil.langs) = (saved, sheet, langs);
                ConcurrentUtil.LangsExist.Clear();
                // Puts the original entries back key by key after clearing what the test added.
                foreach (var kv in exist) ConcurrentUtil.LangsExist[kv.Key] = kv.Value;
                // _init is set back to false so the restored language is loaded again on next use.
                loaded.SetValue(null, false);
            }
        }

        /// <summary>The sign rule of the server API, written out here: sorted pairs, then the key.</summary>
        static string Sign(IEnumerable<KeyValuePair<string, string>> pairs, string key) =>
            BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(
                string.Join("&", pairs.Where(p => p.Value != "").OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value)) + "&key=" + key))).Replace("-", "");

        [Fact]
        public void RequestsAreSignedFormsAndGzipDataIsReadBack()
        {
            PUtil.TYPE = PTYPE.ESL;
            EditionConfig.STYPE = ESLTYPE.LCD;
            Assert.True(Login("esl", "123456").Success);
            Request sent = null;
            // Replaces the server's handler for the sizes request, capturing the request and
            // answering with gzip data.
            server.Map("/TemplateService/GetEslType", r =>
            {
                sent = r;
                return Reply.Done(Server.Gzip("[{\"size\":\"21.5\",\"mc\":\"21.5 横屏\",\"width\":1920,\"height\":1080}]"));
            });

            // Wait blocks until the sync has written the sizes file.
            AutoFac.Resolve<IDataSyncBLL>().SyncEpdSizes(null).Wait();

            Assert.StartsWith("application/x-www-form-urlencoded", sent.Headers["Content-Type"]);
            var fields = sent.Form.AllKeys.Where(k => k != "sign").Select(k => new KeyValuePair<string, string>(k, sent.Form[k]));
            // Apart from sign, the form carries only the two user ids.
            Assert.Equal(new[] { "id_masteruser", "id_user" }, fields.Select(f => f.Key).OrderBy(k => k));
            // The sign is recomputed from the same fields: non-empty pairs sorted ordinally by
            // key, joined as k=v with &, then &key= and the ESL key appended, MD5-hashed and
            // written as upper-case hex without dashes.
            Assert.Equal(Sign(fields, Global.SignKeyESL), sent.Form["sign"]);
            // The sizes file holds plain JSON with the single entry, so the gzip reply was
            // decompressed.
            var sizes = JsonConvert.DeserializeObject<List<Tb_Esl_Type_Epd>>(File.ReadAllText(DirUtil.ScreenSize.Replace('\\', Path.DirectorySeparatorChar)));
            Assert.Equal("21.5 横屏", Assert.Single(sizes).mc);
        }

        [Fact]
        public void AutoLoginFromTheSavedKeyOpensTheMainWindow()
        {
            // Set when the launched program requests the sizes. The handler answers with a
            // failure, since only the request itself matters.
            var main = new ManualResetEventSlim();
            server.Map("/TemplateService/GetEslType", r => { main.Set(); return Reply.Fail("none"); });
            // The program's own settings file, beside its exe (this host's base folder has no closing separator).
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var ini = new IniUtil(Path.Combine(folder, "cache", "Setting.ini"));
            foreach (var (key, value) in new[] { ("URL", server.Url), ("MAC", "02-00-00-00-00-09"), ("IP", "127.0.0.1"), ("Osversion", "Linux"), ("DeviceName", "xvfb") })
                ini.SetValue(Global.Remember, key, value);
            // KEY is what the auto-login reads: |-separated fields holding the account name and
            // the MD5 of its password.
            ini.SetValue(Global.Remember, "KEY", "1|1|esl|" + EncryptUtil.MD5Encrypt("123456"));
            // Starts the built program under Mono with the sso argument, in its own folder.
            var program = Process.Start(new ProcessStartInfo("mono", "JalriMex.exe sso") { WorkingDirectory = folder, UseShellExecute = false });
            try
            {
                // Allows up to 90 s for the separate process to start, log in and sync.
                Assert.True(main.Wait(TimeSpan.FromSeconds(90)), "the main window's sync never asked the server");
            }
            finally
            {
                // Killed in finally so the process never outlives the test. KEY is then emptied so
                // no later start logs in by itself.
                program.Kill();
                program.WaitForExit();
                ini.SetValue(Global.Remember, "KEY", "");
            }
        }
    }
}
