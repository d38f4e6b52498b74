/*
 * Drives the data sync of a signed-in shop against the in-process server. It counts the pull
 * rounds through the requests served, and checks that the template file is kept or replaced
 * depending on whether the server answers. It also checks that a back office's templates and bill
 * titles are written, and that untranslated texts go up while translations come down. Each test
 * opens its own Shop, so the database, settings and server state start fresh and are put back on
 * Dispose.
 */
using JalriMex.IBLL;
using JalriMex.IDAL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

namespace JalriMex.Tests.ItemLabels
{
    public class SyncTests
    {
        /// <summary>
        /// BackgroundWorker.ReportProgress throws unless WorkerReportsProgress is set, so every
        /// sync here gets a worker that allows it.
        /// </summary>
        static BackgroundWorker Worker() => new BackgroundWorker { WorkerReportsProgress = true };

        [Fact]
        public void SyncPullsEachTableUntilNothingIsNewer()
        {
            using (var shop = new Shop(PTYPE.LBL, "lbl"))
            {
                var sync = Shop.Resolve<IDataSyncBLL>();
                var dal = Shop.Resolve<IBaseDAL>();

                // First round brings every row, the second finds nothing newer and ends the pull.
                Assert.Equal(2, Shop.Requests("/ExchangeService/Get", () => Assert.True(sync.Get(Worker()).Result.Success)));
                Assert.Equal(5, dal.QueryList<Tb_Shopsp>().Count());
                Assert.Equal(new[] { "f1", "f2" }, dal.QueryList<Tb_Spfl>().Select(f => f.id).OrderBy(i => i));
                // The first full sync went as far as the package for the init service (no data_url
                // to send it to): the middle database, emptied to its tablelist.
                var middle = Path.Combine(shop.Server.StateDir, "middle");
                // The zip path is built with backslashes and turned into forward slashes so it
                // opens on a Unix file system; it is unpacked into the server's state directory,
                // which Dispose deletes.
                System.IO.Compression.ZipFile.ExtractToDirectory((DirUtil.DataEdiDir + "request_all.zip").Replace('\\', '/'), middle);
                using (var db = new SQLiteConnection("Data Source=" + Path.Combine(middle, "dbmiddle.db")))
                {
                    db.Open();
                    // group_concat over sqlite_master joins every table name into one string, so
                    // equality with tablelist proves that table is the only one left.
                    Assert.Equal("tablelist", new SQLiteCommand("select group_concat(name) from sqlite_master where type='table'", db).ExecuteScalar());
                }

                // Nothing changed since the last round, so the first ask already comes back empty:
                // one request.
                Assert.Equal(1, Shop.Requests("/ExchangeService/Get", () => sync.Get(Worker()).Wait()));

                // A row changed on the server comes down alone, with its new price.
                var water = shop.Server.Table("tb_shopsp").First(x => $"{x["id_masteruser"]}" == "200" && $"{x["id"]}" == "sp3");
                water["dj_ls"] = 2.5;
                // The row gets a fresh number from Next, which the pull must treat as newer for
                // the price to arrive; Save stores the table before the sync asks.
                water["nlast"] = shop.Server.Next();
                shop.Server.Save("tb_shopsp");
                // Two requests: one bringing the changed row, one finding nothing after it; the
                // count stays at five because the row is updated, not added.
                Assert.Equal(2, Shop.Requests("/ExchangeService/Get", () => sync.Get(Worker()).Wait()));
                Assert.Equal(2.5m, dal.GetItem<Tb_Shopsp>(new { id = "sp3" }).dj_ls);
                Assert.Equal(5, dal.QueryList<Tb_Shopsp>().Count());
            }
        }

        [Fact]
        public void LblTemplatesStayWhenNoTemplateHostAnswers()
        {
            using (var shop = new Shop(PTYPE.LBL, "lbl"))
            {
                var sync = Shop.Resolve<IDataSyncBLL>();
                Assert.True(sync.SyncLabelTemplates(null).Result.Success);
                var saved = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                Assert.NotEmpty(JsonConvert.DeserializeObject<System.Collections.Generic.List<Ts_LabelFormat>>(saved));

                shop.Server.Stop();
                // With the server stopped the sync reports failure, and the template file keeps
                // its earlier text instead of being emptied.
                Assert.False(sync.SyncLabelTemplates(null).Result.Success);
                Assert.Equal(saved, TextUtil.ReadToFile(DirUtil.LabelTemplate));
            }
        }

        [Fact]
        public void ChstSyncWritesTheTemplatesAndBillTitlesOfTheBackOffice()
        {
            using (var shop = new Shop(PTYPE.CHST, "m1:chst"))
            {
                var sync = Shop.Resolve<IDataSyncBLL>();
                Assert.True(sync.SyncLabelTemplates(null).Result.Success);
                Assert.True(sync.SyncBillTitles(null).Result.Success);

                var templates = JsonConvert.DeserializeObject<System.Collections.Generic.List<Ts_LabelFormat>>(TextUtil.ReadToFile(DirUtil.LabelTemplate));
                Assert.Equal("拣货标签", Assert.Single(templates).Name);
                Assert.Equal("700", templates[0].IdMasterUser);
                var titles = JsonConvert.DeserializeObject<System.Collections.Generic.List<KeyValue>>(TextUtil.ReadToFile(DirUtil.BillTitle));
                Assert.Equal(new[] { "1014 托盘资料", "2108 拣货单" }, titles.Select(t => t.bm + " " + t.mc));
            }
        }

        [Fact]
        public void UntranslatedTextsGoUpAndTranslationsComeDown()
        {
            // Language, the shared text map and the sheet path are global, so they are saved here
            // and put back in finally for the tests that run after.
            var lang = LangUtil.Lang;
            var exist = System.Windows.Forms.ConcurrentUtil.LangsExist;
            var sheet = DirUtil._LangExcel;
            using (var shop = new Shop(PTYPE.ESL, "esl"))
            {
                try
                {
                    LangUtil.Lang = MultiLang.en_us;
                    DirUtil.LangExcel = Path.Combine(shop.Server.StateDir, "lang.xlsx");
                    exist.Clear();
                    exist["标价签"] = "";
                    exist["新的文字"] = "";

                    Assert.True(Shop.Resolve<IDataSyncBLL>().UploadLanguageTerms().Result.Success);
                    // Only one of the two texts is known to the server; the upload leaves the new
                    // one in its term table with an empty translation.
                    Assert.Contains(shop.Server.Table("i18n_terms"), t => $"{t["zh"]}" == "新的文字" && $"{t["translate"]}" == "");

                    Assert.True(Shop.Resolve<IDataSyncBLL>().DownloadLanguages().Result.Success);
                    // After the download the known text carries its English translation, the
                    // unknown one stays empty, and the sheet is written to the path set above.
                    Assert.Equal("Price label", exist["标价签"]);
                    Assert.Equal("", exist["新的文字"]);
                    Assert.True(File.Exists(DirUtil.LangExcel));
                }
                finally
                {
                    LangUtil.Lang = lang;
                    DirUtil._LangExcel = sheet;
                    exist.Clear();
                    // The remembered LANGNLAST value is reset to null so it does not carry over
                    // into later tests.
                    BaseUtil.ini.SetValue(Global.Remember, "LANGNLAST", null);
                }
            }
        }
    }
}
