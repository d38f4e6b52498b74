/*
 * Runs the POP edition end to end against a Server that the constructor starts on a fresh
 * temporary folder. The constructor points the remembered URL and POPURL settings at that server,
 * clears the local caches, updates the local database and switches PUtil.TYPE to POP. Dispose puts
 * the type back to NONE, stops the server and removes the folder. Tests sign in through
 * IAccountBLL and resolve business classes and forms through AutoFac. They drive the forms on a UI
 * thread with the Ui helper (Run, Call, Field, Until, Confirm). They then check the returned
 * results and the rows the server recorded, read through server.Table.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.StubServer;
using JalriMex.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace JalriMex.Tests.Pop
{
    /// <summary>
    /// The POP editions against the stand-in POP server started here (POPURL = its /pop),
    /// through the program's classes as AutoFac wires them, signed in as the seeded POP account
    /// (13800000000) or the platform account (13900000000, accType 99).
    /// </summary>
    public class PopTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder; the
        /// pictures, zips and videos made below go under it, and Dispose deletes it with everything
        /// inside.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "jalrimex-pop-" + Guid.NewGuid().ToString("N"));
        readonly Server server;

        /// <summary>
        /// DirUtil paths are written with backslashes: on a host whose separator is '/', a\b
        /// becomes a/b, and on Windows the path is unchanged.
        /// </summary>
        static string Native(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

        public PopTests()
        {
            server = new Server(0, dir).Start();
            // Removes the local database, user data, template, resource, category and component
            // files so each test starts from what the server and the database update supply, not
            // from an earlier test's files; File.Delete does not throw when a file is already
            // absent.
            foreach (var file in new[] { DirUtil.DataBase, DirUtil.UserData, DirUtil.LabelTemplate, DirUtil.LabelResource, DirUtil.LabelCategory, DirUtil.ComponentData })
                File.Delete(Native(file));
            // These values are written to the Remember section before SetUrl and the database
            // update run, so those calls and every later sign-in see this server's address; POPURL
            // is the same address with /pop appended.
            foreach (var (key, value) in new[] { ("URL", server.Url), ("POPURL", server.Url + "/pop"), ("MAC", "02-00-00-00-00-09"), ("IP", "127.0.0.1"), ("Osversion", "Linux"), ("DeviceName", "xvfb") })
                BaseUtil.ini.SetValue(Global.Remember, key, value);
            AutoFac.Resolve<ISettingBLL>().SetUrl();
            AutoFac.Resolve<IDbUpdateBLL>().Update();
            // Set last; every test below assumes the POP edition, and because the value is static
            // it outlives this instance, which is why Dispose resets it.
            PUtil.TYPE = PTYPE.POP;
        }

        public void Dispose()
        {
            PUtil.TYPE = PTYPE.NONE;
            // The server is stopped before its folder is deleted; recursive deletion takes every
            // file the test made.
            server.Stop();
            Directory.Delete(dir, true);
        }

        static void Login(string username)
        {
            // .Result blocks until the sign-in finishes; all accounts here share one password, and
            // a failed sign-in fails the test with the first message returned.
            var br = AutoFac.Resolve<IAccountBLL>().Login(new Hashtable { { "username", username }, { "password", "123456" } }).Result;
            Assert.True(br.Success, br.Message.FirstOrDefault());
        }

        static T Resolve<T>() => AutoFac.Resolve<T>();

        /// <summary>A picture file of the given colour and size (PNG, or JPEG by its name).</summary>
        string Picture(string name, Color color, int width = 40, int height = 20)
        {
            var file = Path.Combine(dir, name);
            using (var bitmap = new Bitmap(width, height))
            {
                // The bitmap is filled with one colour; the format follows only a ".jpg" ending,
                // so "notes.png" is PNG data even when later stored in a zip as a .txt entry.
                using (var g = Graphics.FromImage(bitmap)) g.Clear(color);
                bitmap.Save(file, name.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return file;
        }

        /// <summary>
        /// An A4 portrait poster in quarter millimetres, 210 × 4 = 840 wide and 297 × 4 = 1188
        /// high, with one text element at (100, 80) sized 640 × 120; the caller supplies ID and
        /// name, so one shape serves saving, exporting, scanning and printing.
        /// </summary>
        static Ts_LabelFormat Poster(string id, string name) => new Ts_LabelFormat
        {
            ID = id, Name = name, Type = 1, Width = 840, Height = 1188, Size = "A4", AppSize = "A4", Direction = "0", BackColor = Color.White,
            Id_Usefl_Root = "2306076100000048", Id_Usefl = "",
            DesignFile = new List<Ts_LabelAttribute>
            {
                new Ts_LabelAttribute { LabelType = LTYPE.Text, LabelName = "全场五折", X = 100, Y = 80, Width = 640, Height = 120, FontFamily = "微软雅黑", FontSize = 36, ForeColor = Color.Black, BackColor = Color.White },
            },
        };

        [Fact]
        public void PosterSavedThroughBatchSaveIsListedOpensAgainAndIsDeleted()
        {
            Login("13800000000");
            var templates = Resolve<ITs_LabelFormatBLL>();
            // A fresh ID is taken from the server first, so the save adds a new template instead
            // of replacing one.
            var id = templates.GetId().Result;
            var poster = Poster(id, "周末特卖");

            Assert.True(templates.Save(new List<Ts_LabelFormat> { poster }).Result.Success);

            var list = templates.GetList(true);
            // Assert.Single fails if the ID is listed twice; the saved template belongs to the
            // signed-in account, whose master user is 400.
            var mine = Assert.Single(list, t => t.ID == id);
            Assert.Equal("400", mine.IdMasterUser);
            // The platform's templates are the market beside the account's own.
            Assert.Contains(list, t => t.IdMasterUser == "0" && t.Name == "中秋节海报");
            var opened = templates.Get(id).Result;
            Assert.Equal(("周末特卖", "全场五折", 840), (opened.Name, opened.DesignFile.Single().LabelName, opened.Width));

            Assert.True(templates.Delete(mine).Result.Success);
            // Deleting only flags the server row, with flag_delete set to 1, yet a fresh listing
            // no longer shows it.
            Assert.Equal(1, (int)server.Table("pop_templates").Single(t => (string)t["id"] == id)["flag_delete"]);
            Assert.DoesNotContain(templates.GetList(true), t => t.ID == id);
            // A market template is not the account's to delete.
            Assert.False(templates.Delete(list.First(t => t.IdMasterUser == "0")).Result.Success);
        }

        [Fact]
        public void APosterExportedFromTheDesignerIsImportedAgain()
        {
            Login("13800000000");
            var file = Path.Combine(dir, "poster.xml");
            Ts_LabelFormat imported = null;
            Ui.Run(() =>
            {
                using (var design = Resolve<FrmPopLabelDesign>())
                {
                    Assert.True(design.SetLabelToXml(file, Poster("77", "周末特卖")));
                    // GetLabelForXml is not public, so it is reached through Ui.Call; it returns a
                    // task that Ui.Wait waits on here on the UI thread.
                    imported = Ui.Wait((Task<Ts_LabelFormat>)Ui.Call(design, "GetLabelForXml", file));
                }
            });
            Assert.Equal(("周末特卖", "全场五折"), (imported.Name, imported.DesignFile.Single().LabelName));
            // The imported template carries a new ID rather than the exported 77.
            Assert.NotEqual("77", imported.ID);
        }

        [Fact]
        public void ListingTheTemplatesFromTheUiThreadWithNoCacheDoesNotWaitOnItself()
        {
            Login("13800000000");
            // With the template cache deleted, GetList(false) must fetch from the server; running
            // it inside Ui.Run puts that fetch on the UI thread, and the test only gets past this
            // line if the call does not block waiting on that same thread.
            File.Delete(Native(DirUtil.LabelTemplate));
            List<Ts_LabelFormat> list = null;
            Ui.Run(() => list = Resolve<ITs_LabelFormatBLL>().GetList(false));
            // The name checked belongs to a template the server already holds, so a non-empty
            // server listing is what arrives.
            Assert.Contains(list, t => t.Name == "全场五折促销海报");
        }

        [Fact]
        public void ThemesAreAddedUnderTheirParentSortedStoppedAndLeaveTheCategoryTree()
        {
            // Themes are added, sorted and stopped here as the platform account.
            Login("13900000000");
            var themes = Resolve<ITb_UseflBLL>();
            Assert.True(themes.Add(new Hashtable { { "model", new Tb_Usefl { mc = "饮品" } } }).Result.Success);
            // The root theme's id comes back from the server, so it is found by name before the
            // child is added under it.
            var drinks = themes.GetList().Result.Single(t => t.mc == "饮品");
            Assert.True(themes.Add(new Hashtable { { "model", new Tb_Usefl { mc = "咖啡", id_father = drinks.id } } }).Result.Success);

            var list = themes.GetList().Result;
            // GetList puts each child straight after its parent, so the entry at the parent's
            // index plus one is the new child; it carries the parent's name in pname, and the
            // parent's child flag turns true. mc is trimmed before comparing.
            var coffee = list[list.FindIndex(t => t.id == drinks.id) + 1];
            Assert.Equal(("咖啡", "饮品"), (coffee.mc.Trim(), coffee.pname));
            Assert.True(list.Single(t => t.id == drinks.id).child);

            // Sort takes the id, a type and the current list; with type 1 the theme moves to the
            // top, so the next listing starts with it.
            Assert.True(themes.Sort(new Hashtable { { "id", drinks.id }, { "type", 1 }, { "list", list } }).Result.Success);
            Assert.Equal("饮品", themes.GetList().Result.First().mc);

            // Stopping the parent marks both it and its child 停用 in the listing.
            Assert.True(themes.Stop(new Hashtable { { "id", drinks.id }, { "flag_stop", "true" } }).Result.Success);
            Assert.All(themes.GetList().Result.Where(t => t.id == drinks.id || t.id_father == drinks.id), t => Assert.Equal("停用", t.mc_stop));
            // The category cache is deleted so GetCategory builds the tree again; the stopped
            // theme is left out, and the node checked keeps its four children in the order listed.
            File.Delete(Native(DirUtil.LabelCategory));
            var tree = Resolve<ITs_LabelFormatBLL>().GetCategory().Result;
            Assert.DoesNotContain(tree, t => t.id == drinks.id);
            Assert.Equal(new[] { "全部", "春节", "中秋节", "国庆节" }, tree.Single(t => t.id == "2306076100000046").node.Select(t => t.mc));
        }

        [Fact]
        public void PlatformAccountGetsThePlatformMenu()
        {
            Login("13900000000");
            List<string> menu = null;
            Ui.Run(() =>
            {
                // The private navMenu panel is read through Ui.Field right after FrmMain is
                // resolved, and its child controls' names are compared with form class names.
                using (var main = Resolve<FrmMain>())
                    menu = Ui.Field<Control>(main, "navMenu").Controls.Cast<Control>().Select(c => c.Name).ToList();
            });
            Assert.Contains(nameof(FrmThemeManager), menu);
        }

        [Fact]
        public void MarketPostersAreTakenByReferenceEditAPaidOneOnlyThroughItsOrder()
        {
            Login("13800000000");
            // Market posters are the templates whose master user is 0.
            var market = Resolve<ITs_LabelFormatBLL>().GetList(true).Where(t => t.IdMasterUser == "0").ToList();
            Ts_LabelFormat afterPay = null, copy = null;
            Ui.Run(() =>
            {
                // _FrmPopLabelDesign is static; it is cleared before the clicks and again after,
                // so a designer left by another test cannot satisfy the checks or outlive this
                // one.
                NavbarController._FrmPopLabelDesign = null;
                using (var main = Resolve<FrmMain>())
                using (var manager = Resolve<FrmPopLabelManager>())
                {
                    // The manager is shown inside the main form's container, as the menu opens it.
                    main.ShowForm(main.container, manager);
                    // The order stays unpaid while FrmPay polls it; then the user closes FrmPay.
                    DateTime? ordered = null;
                    // The handler does nothing until a FrmPay is open and the server holds a pay
                    // order; it notes the first such moment and closes FrmPay once more than four
                    // seconds have passed since.
                    Ui.Confirm(form =>
                    {
                        if (!(form is FrmPay pay) || !server.Table("pay_orders").Any()) return;
                        ordered = ordered ?? DateTime.Now;
                        if (DateTime.Now - ordered > TimeSpan.FromSeconds(4)) pay.Close();
                    });
                    // A poster with a price (Je_Buy above 0) is chosen; its UI0409 click opens
                    // FrmPay for an order instead of the designer, so no designer model exists
                    // afterwards.
                    manager._label = market.Single(t => t.Je_Buy > 0);
                    Ui.Call(manager, "UI0409_Click", null, EventArgs.Empty);
                    afterPay = NavbarController._FrmPopLabelDesign?._LabelModel;

                    // A free market poster is taken by reference: the same click opens the
                    // designer on a copy, and Ui.Until waits until that copy is loaded.
                    manager._label = market.Single(t => t.Name == "中秋节海报");
                    Ui.Call(manager, "UI0409_Click", null, EventArgs.Empty);
                    Ui.Until(() => NavbarController._FrmPopLabelDesign?._LabelModel != null);
                    copy = NavbarController._FrmPopLabelDesign._LabelModel;
                    // The designer was opened by the click, not by a using block, so it is
                    // disposed here.
                    NavbarController._FrmPopLabelDesign.Dispose();
                }
                NavbarController._FrmPopLabelDesign = null;
            });
            Assert.Null(afterPay);
            // FrmPay closed without a payment, so the single order stays NOTPAY.
            Assert.Equal("NOTPAY", (string)server.Table("pay_orders").Single()["trade_state"]);
            // The copy gets the original name with -1 appended and belongs to the signed-in
            // account, 400.
            Assert.Equal(("中秋节海报-1", "400"), (copy.Name, copy.IdMasterUser));
            Assert.NotEqual("2306076100000502", copy.ID);
        }

        [Fact]
        public void ResourceIsUploadedListedEditedImportedAndDeleted()
        {
            Login("13800000000");
            var resources = Resolve<ITb_ResourceBLL>();
            var sync = Resolve<IDataSyncBLL>();
            // Adding uploads the picture under the given name; the result's Data is the new
            // Resource, whose id also names the local file.
            var added = resources.Add(new Hashtable { { "fileName", Picture("red.png", Color.Red) }, { "name", "红色背景" } }).Result;
            var id = Assert.IsType<Resource>(added.Data).id;

            var listed = Assert.Single(resources.GetList(), r => r.id == id);
            // size_resource is width*height of the picture, 40*20 here, and a resource the account
            // added lists as 企业资源.
            Assert.Equal(("红色背景", "40*20", "企业资源"), (listed.mc, listed.size_resource, listed.from_resource));
            Assert.True(File.Exists(Native(DirUtil.ResourceDir + id)));

            // The edit swaps in a 30 × 30 blue picture; the listing and the local file show it
            // only after SyncResources, so the sync must run before the checks.
            Assert.True(resources.Edit(new Hashtable { { "id", id }, { "fileName", Picture("blue.png", Color.Blue, 30, 30) }, { "name", "蓝色背景" } }).Result.Success);
            sync.SyncResources(null).Wait();
            Assert.Equal(("蓝色背景", "30*30"), (resources.GetList().Single(r => r.id == id).mc, resources.GetList().Single(r => r.id == id).size_resource));
            // A pixel of the local file confirms the picture itself was replaced, not only its
            // name and size.
            using (var picture = new Bitmap(Native(DirUtil.ResourceDir + id))) Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(1, 1).ToArgb());

            var zip = Path.Combine(dir, "pictures.zip");
            // The zip holds one real PNG and one entry named .txt; BatchAdd imports the first,
            // refuses the second, and reports failure with a message that starts with the count
            // imported and names the refused entry.
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                archive.CreateEntryFromFile(Picture("green.png", Color.Green), "绿色.png");
                archive.CreateEntryFromFile(Picture("notes.png", Color.White), "说明.txt");
            }
            var imported = resources.BatchAdd(new Hashtable { { "fileName", zip } }).Result;
            Assert.False(imported.Success);
            Assert.StartsWith("成功导入1个资源、说明.txt", imported.Message.Single());
            sync.SyncResources(null).Wait();
            // The imported resource is named after its entry without the extension: 绿色.png becomes
            // 绿色.
            Assert.Contains(resources.GetList(), r => r.mc == "绿色");

            // Deleting, like editing and importing, shows in the listing only after a sync.
            Assert.True(resources.Delete(new Hashtable { { "id", id } }).Result.Success);
            sync.SyncResources(null).Wait();
            Assert.DoesNotContain(resources.GetList(), r => r.id == id);
        }

        [Fact]
        public void ScanDownloadServesTheCombinedPosterOnPort18086()
        {
            Login("13800000000");
            // The combined picture is deleted so the one served has to be made by this run.
            File.Delete(Native(DirUtil.CombinedImageTmp));
            var poster = Poster("P1", "扫码海报");
            var items = Resolve<ITb_ShopspBLL>().GetList(2);
            byte[] served = null;
            string last = null;
            Ui.Run(() =>
            {
                using (var scan = Resolve<FrmPopLabelScan>())
                {
                    // The scan form gets the poster as its current label and as its whole label
                    // list, plus the items, before Show starts its work.
                    scan.label = poster;
                    scan.labels = new List<Ts_LabelFormat> { poster };
                    scan.items = items;
                    scan.Show();
                    // The QR code shows once the picture is saved and the listener started.
                    var code = scan.Controls.Find("lblLabel", true).Single();
                    Ui.Until(() =>
                    {
                        // Nothing is requested until the QR code appears; after that the port is
                        // tried on each poll, keeping the last WebException text for the failure
                        // message, until bytes arrive or the limit of 60 runs out.
                        if (code.BackgroundImage == null) return false;
                        // Proxy is null so the request goes straight to the local port.
                        try { served = new WebClient { Proxy = null }.DownloadData("http://127.0.0.1:18086/?id=X"); }
                        catch (WebException ex) { last = ex.ToString(); }
                        return served != null;
                    }, 60);
                    scan.Close();
                }
            });
            Assert.True(served != null, last);
            using (var picture = new Bitmap(new MemoryStream(served)))
                Assert.Equal((840, 1188 * 2), (picture.Width, picture.Height));
        }

        [Fact]
        public void PosterOutputWithNoItemsSaysSoWithoutReopeningWhenItsDialogDisablesThePage()
        {
            Login("13800000000");
            var templates = Resolve<ITs_LabelFormatBLL>();
            // A poster is saved and the list refreshed so the page has a template to show; the
            // item cache is then deleted so it has no items.
            Assert.True(templates.Save(new List<Ts_LabelFormat> { Poster(templates.GetId().Result, "周末特卖") }).Result.Success);
            templates.GetList(true);
            File.Delete(Native(DirUtil.ItemData));
            // Message forms are collected by instance, so each one counts once however many ticks
            // see it.
            var shown = new HashSet<Form>();
            var settled = false;
            Ui.Run(() =>
            {
                using (var output = Resolve<FrmPopManager>())
                {
                    var quiet = DateTime.Now;
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    // Every 50 ms the timer records each open Messages form and resets quiet while
                    // any is open, so quiet marks the last moment a message was on screen.
                    timer.Tick += (o, e) =>
                    {
                        foreach (var m in Application.OpenForms.OfType<System.Windows.Forms.Messages>()) { shown.Add(m); quiet = DateTime.Now; }
                    };
                    timer.Start();
                    output.Show();
                    // As the menu opens it: the page loads and shows the first poster.
                    output.Refresh();
                    // "请选择商品数据" closes itself after a second; then the page stays quiet.
                    settled = Ui.Until(() => shown.Any() && DateTime.Now - quiet > TimeSpan.FromSeconds(3), 20);
                    timer.Stop();
                }
            });
            // settled is true only if a message was shown and none stayed open for three seconds
            // within the limit of 20; a page that kept reopening the message would keep quiet
            // fresh and leave it false.
            Assert.True(settled, $"{shown.Count} messages and still coming");
        }

        [Fact]
        public void PosterPageIsDrawnOnThePrintersGraphicsWhichStaysUsable()
        {
            // A bitmap the poster's size supplies the Graphics that a printer page would.
            using (var page = new Bitmap(840, 1188))
            using (var g = Graphics.FromImage(page))
            {
                // size, total and count start at 0 and are passed by reference for
                // BuildMaxTemplate to update.
                int size = 0, total = 0, count = 0;
                BuildLabelControls.BuildMaxTemplate(Resolve<ITb_ShopspBLL>().GetList(1), Poster("P2", "打印"), new List<Ts_LabelFormat>(), 0, ref size, ref total, ref count, g);
                // Drawing after the build shows the Graphics still works: the red square placed at
                // (0, 1000) must appear at (5, 1005).
                g.FillRectangle(Brushes.Red, 0, 1000, 10, 10);
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(5, 1005).ToArgb());
                // A fresh bitmap is all zeros, the same ARGB as Color.Empty; any other value just
                // inside the text element at (100, 80) shows the poster was drawn.
                Assert.NotEqual(Color.Empty.ToArgb(), page.GetPixel(101, 81).ToArgb());
            }
        }

        [Fact]
        public void VideoIsMadeFromThePostersWithTheFfmpegBesideTheProgram()
        {
            // The build puts the stand-in in cache/ffmpeg beside the program; this host's base folder
            // has no closing separator, so the program's folders here are "Debugcache".
            var ffmpeg = Native(DirUtil.FFmpegDir + "ffmpeg.exe");
            // The ffmpeg is copied only when the program's folder lacks it, so later runs reuse
            // the copy.
            if (!File.Exists(ffmpeg)) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cache", "ffmpeg", "ffmpeg.exe"), ffmpeg);
            var images = Directory.CreateDirectory(Path.Combine(dir, "images")).FullName;
            // The output folder ends with a separator because the file name is appended to it,
            // giving the pop.mp4 checked below.
            var videos = Directory.CreateDirectory(Path.Combine(dir, "videos")).FullName + Path.DirectorySeparatorChar;
            // The pictures are made in dir and then moved, so the image folder holds just the two
            // 64 × 64 JPEGs named 1 and 2.
            File.Move(Picture("1.jpg", Color.Red, 64, 64), Path.Combine(images, "1.jpg"));
            File.Move(Picture("2.jpg", Color.Blue, 64, 64), Path.Combine(images, "2.jpg"));
            // Build takes every option in one Hashtable: folders for the pictures and the output,
            // empty audio and text, length and switch_rate as strings, and width, height and rate
            // as numbers, here a 320 × 180 video at rate 10.
            var br = Resolve<IMakeVideoBLL>().Build(new Hashtable
            {
                { "image", images }, { "video", videos }, { "audio", "" }, { "text", "" }, { "length", "2" }, { "switch_rate", "1" },
                { "width", 320 }, { "height", 180 }, { "rate", 10 },
            });
            Assert.True(br.Success, br.Message.FirstOrDefault());
            Assert.True(new FileInfo(videos + "pop.mp4").Length > 0);
            // The same options with a picture folder that does not exist make Build fail.
            Assert.False(Resolve<IMakeVideoBLL>().Build(new Hashtable
            {
                { "image", Path.Combine(dir, "none") }, { "video", videos }, { "audio", "" }, { "text", "" }, { "length", "2" }, { "switch_rate", "1" },
                { "width", 320 }, { "height", 180 }, { "rate", 10 },
            }).Success);
        }

        [Fact]
        public void ItemsAreTakenFromTheDataSourceAndAFileIsReadAgainOnlyWhenItChanges()
        {
            Login("13800000000");
            var file = Path.Combine(dir, "digi.txt");
            // Two comma-separated item lines, written in GB2312 so the Chinese names are stored in
            // that encoding; the third column holds the price.
            File.WriteAllText(file, "21001,苹果,12.80,1,0,7\r\n21002,香蕉,6.50,1,0,5\r\n", System.Text.Encoding.GetEncoding("GB2312"));
            // What the data-source dialog saves: one [PRODUCT] section, read by the main program and by DBAPI.
            var settings = new[] { ("CODE", "TEXT"), ("DBTYPE", "DIGI100110"), ("DATABASE", file), ("LASTWRITETIME", "") };
            try
            {
                // The keys go through DBAPI's IniUtil; LASTWRITETIME starts empty, so the first
                // read takes the file.
                foreach (var (key, value) in settings) JalriMex.DBAPI.Utility.IniUtil.SetValue(key, value);
                List<Tb_Shopsp_Print> first = null, again = null, changed = null;
                Ui.Run(() =>
                {
                    using (var items = Resolve<FrmPopItemManager>())
                    {
                        // GetApiList is not public and is called through Ui.Call, three times on
                        // the same form.
                        List<Tb_Shopsp_Print> Read() => (List<Tb_Shopsp_Print>)Ui.Call(items, "GetApiList");
                        first = Read();
                        // The second read, with the file untouched, returns nothing.
                        again = Read();
                        // Moving the write time a minute ahead counts as a change, so the third
                        // read returns both lines again.
                        File.SetLastWriteTime(file, DateTime.Now.AddMinutes(1));
                        changed = Read();
                    }
                });
                Assert.Equal(new[] { "苹果", "香蕉" }, first.Select(t => t.mc));
                // The price is read as a decimal: 12.80 from the first line's third column.
                Assert.Equal(12.80m, first[0].dj_ls);
                Assert.Empty(again);
                Assert.Equal(2, changed.Count);
            }
            finally
            {
                // All four keys are blanked even when an assertion fails, so the data source never
                // keeps pointing at this test's file.
                foreach (var (key, _) in settings) JalriMex.DBAPI.Utility.IniUtil.SetValue(key, "");
            }
        }

        [Fact]
        public void CommonComponentsAreSavedToTheServerAndAComponentInUseIsNotDeleted()
        {
            Login("13800000000");
            var settings = Resolve<ISettingBLL>();
            // The list starts from what GetList already holds, and one text component with id 5 is
            // appended.
            var components = settings.GetList();
            components.Add(new Tb_Component { id = "5", name = "营业时间", content = "8:00-22:00", type = "Text", pic_path = "component04", operate = "删除" });

            Assert.True(settings.Save(new Hashtable { { "list", components } }).Result.Success);
            // Saving stores the whole list as a single server row, with the components inside its
            // data column.
            Assert.Contains("营业时间", server.Table("pop_components").Single()["data"].ToString());
            Assert.Equal("8:00-22:00", settings.GetList().Single(c => c.name == "营业时间").content);
            // A later sign-in brings them back from the server.
            File.Delete(DirUtil.ComponentData);
            // Signing in again with the component cache gone rebuilds it from that server row.
            Login("13800000000");
            Assert.Equal("8:00-22:00", settings.GetList().Single(c => c.name == "营业时间").content);

            // A second component with the same name makes Save refuse the whole list with one
            // message.
            components.Add(new Tb_Component { id = "6", name = "营业时间" });
            var refused = settings.Save(new Hashtable { { "list", components } }).Result;
            Assert.Equal((false, "组件名称不允许重复"), (refused.Success, refused.Message.Single()));

            // A template using the component is written straight into the local template cache as
            // this account's (400), with a StoreInfo element whose field is the component's name.
            var poster = Poster("P3", "带组件的海报");
            poster.IdMasterUser = "400";
            poster.DesignFile.Add(new Ts_LabelAttribute { LabelType = LTYPE.StoreInfo, LabelField = "营业时间", LabelName = "营业时间" });
            TextUtil.WriteToFile(DirUtil.LabelTemplate, JsonConvert.SerializeObject(new List<Ts_LabelFormat> { poster }));
            // Delete returns its result directly, not a task; the component the cached poster uses
            // is kept, while id 2, used by no template in the cache, is removed.
            Assert.False(settings.Delete(new Hashtable { { "id", "5" }, { "name", "营业时间" } }).Success);
            Assert.True(settings.Delete(new Hashtable { { "id", "2" }, { "name", "门店地址" } }).Success);
        }

        [Fact]
        public void APresetPaperKeepsTheLandscapeDirectionAndPrintingAnA4PosterOnA2DoublesIt()
        {
            // PrintSize is a remembered setting that the print form changes; the old value is read
            // here and written back in finally, as empty when it was absent.
            var printSize = BaseUtil.ini.GetValue(Global.Remember, "PrintSize");
            Ts_LabelFormat added = null;
            var printed = 0;
            try
            {
                Ui.Run(() =>
                {
                    // FrmPopLabelAdd is created directly rather than through AutoFac, and its
                    // model arrives through the ReutrnModel event.
                    using (var add = new FrmPopLabelAdd())
                    {
                        add.ReutrnModel += model => added = model;
                        add.Show();
                        // Landscape (direction 1) with A3 turns 297 × 420 mm to 420 wide and 297
                        // high, that is 1680 × 1188 in quarter millimetres.
                        add.labelDirection.Value = "1";
                        add.labelSize.Value = "A3";
                        // Enter confirms the dialog, which raises ReutrnModel with the new model.
                        Ui.Key(add, Keys.Enter);
                    }
                    using (var print = Resolve<FrmPopLabelPrint>())
                    {
                        // An A4 poster and an empty item list are given before Show.
                        print._label = Poster("P4", "打印");
                        print._list = new List<Tb_Shopsp>();
                        print.Show();
                        // Choosing A2 in the paper box resizes the form's private label, whose
                        // width is read back right away.
                        Ui.Field<ComboBoxEx>(print, "UI0308").Value = "A2";
                        printed = Ui.Field<Ts_LabelFormat>(print, "label").Width;
                    }
                });
            }
            finally
            {
                BaseUtil.ini.SetValue(Global.Remember, "PrintSize", printSize ?? "");
            }
            Assert.Equal(("1", 420 * 4, 297 * 4), (added.Direction, added.Width, added.Height));
            // Two size steps are 1.414², not 2 × 1.414.
            Assert.InRange(printed, 1670, 1690);
        }

        [Fact]
        public void DeletingTheOnlyResourceOfTheLastPageShowsThePageBefore()
        {
            Login("13800000000");
            var resources = Resolve<ITb_ResourceBLL>();
            // Eleven resources make one full page of ten and a second page holding one.
            for (var i = 0; i < 11; i++)
                Assert.True(resources.Add(new Hashtable { { "fileName", Picture($"{i}.png", Color.Red) }, { "name", $"背景{i}" } }).Result.Success);
            string footer = null;
            int? rows = null;
            Ui.Run(() =>
            {
                // With no handler, Ui.Confirm answers each message box, the delete question among
                // them.
                Ui.Confirm();
                using (var page = Resolve<FrmPopResources>())
                {
                    // The grid's DataSource is replaced on each load, so comparing references
                    // tells a reloaded page from the old one.
                    var grid = Ui.Field<DataGridViewEx>(page, "dgv1").dgv;
                    BindingList<Resource> Rows() => grid.DataSource as BindingList<Resource>;
                    page.Show();
                    Ui.Until(() => Rows()?.Count == 10);
                    // UI030202 moves to the next page, which holds the eleventh resource alone.
                    Ui.Call(page, "UI030202_Click", null, EventArgs.Empty);
                    Ui.Until(() => Rows()?.Count == 1);
                    var last = Rows();
                    // Deleting that row empties the last page, and the wait below ends once the
                    // page has reloaded with a new list.
                    Ui.Call(page, "Delete_Click", last.Single(), EventArgs.Empty);
                    Ui.Until(() => Rows() != last);
                    (footer, rows) = (Ui.Field<Control>(page, "UI0401").Text, Rows()?.Count);
                }
            });
            // The footer ends with the total, 10, and page 1 of 1, and the grid shows the ten rows
            // of the page before.
            Assert.EndsWith("：10   1/1", footer);
            Assert.Equal(10, rows);
        }

        [Fact]
        public void ASearchFromTheSecondTemplatePageListsItsMatch()
        {
            Login("13800000000");
            // Seventeen posters, the first named for the search; with LABELDISPLAY 1 a page shows
            // fifteen tiles, so the second page holds two.
            var posters = Enumerable.Range(0, 17).Select(i => Poster($"S{i}", i == 0 ? "周末特卖" : $"海报{i}")).ToList();
            Assert.True(Resolve<ITs_LabelFormatBLL>().Save(posters).Result.Success);
            Resolve<ITs_LabelFormatBLL>().GetList(true);
            // Both remembered keys are read first and put back in finally, an absent one as empty.
            var remembered = new[] { "LABELDISPLAY", "LABELID" }.ToDictionary(k => k, k => BaseUtil.ini.GetValue(Global.Remember, k));
            BaseUtil.ini.SetValue(Global.Remember, "LABELDISPLAY", "1");
            bool secondPage = false, found = false;
            try
            {
                Ui.Run(() =>
                {
                    Ui.Confirm();
                    using (var output = Resolve<FrmPopManager>())
                    {
                        var tiles = Ui.Field<Control>(output, "UI010303").Controls;
                        // Shown is true only when exactly the given tile indexes are visible, in
                        // that order, and no others.
                        bool Shown(params int[] indexes) => Enumerable.Range(0, tiles.Count).Where(i => tiles[i].Visible).SequenceEqual(indexes);
                        output.Show();
                        output.Refresh();
                        Ui.Until(() => Shown(Enumerable.Range(0, 15).ToArray()), 60);
                        // UI0302 moves to the next page.
                        Ui.Call(output, "UI0302_Click", null, EventArgs.Empty);
                        secondPage = Ui.Until(() => Shown(0, 1), 60);
                        // Typing the name into the search box while on the second page must leave
                        // the match as the first and only tile.
                        Ui.Field<TextBoxEx>(output, "UI010201").Value = "周末特卖";
                        found = Ui.Until(() => Shown(0) && tiles[0].Controls["labelName"].Text == "周末特卖", 20);
                    }
                });
            }
            finally
            {
                foreach (var pair in remembered) BaseUtil.ini.SetValue(Global.Remember, pair.Key, pair.Value ?? "");
            }
            Assert.True(secondPage);
            Assert.True(found);
        }

        [Fact]
        public void ATemplateWithoutADesignDoesNotEndTheDesignersTemplateList()
        {
            Login("13800000000");
            // Three type-0 templates, the first and last with no design, are saved and listed so
            // the designer's template list reads them.
            var parts = new[] { "D1", "D2", "D3" }.Select(id => Poster(id, "商品" + id)).ToList();
            parts.ForEach(t => t.Type = 0);
            parts[0].DesignFile = parts[2].DesignFile = null;
            Assert.True(Resolve<ITs_LabelFormatBLL>().Save(parts).Result.Success);
            Resolve<ITs_LabelFormatBLL>().GetList(true);
            var listed = false;
            Ui.Run(() =>
            {
                using (var design = Resolve<FrmPopLabelDesign>())
                {
                    design._LabelModel = Poster("P5", "海报");
                    design.Show();
                    // The list in UI03 must hold all three, including the one after a template
                    // with no design.
                    listed = Ui.Until(() => Ui.Field<Control>(design, "UI03").Controls.Count == 3, 20);
                }
            });
            Assert.True(listed);
        }

        [Fact]
        public void DeletingAThemeThatGotATemplateSinceTheListLoadedSaysItFailed()
        {
            Login("13900000000");
            // A theme that has templates is chosen and its local count set to 0, as if the list
            // had loaded before a template was added, so the form goes ahead and the server's
            // refusal is what gets reported.
            var theme = Resolve<ITb_UseflBLL>().GetList().Result.First(t => t.cnt_template > 0);
            theme.cnt_template = 0;
            List<string> said = null;
            Ui.Run(() =>
            {
                Ui.Confirm();
                // Ui.Said collects the texts of the message boxes shown; the second one is the
                // outcome of the delete.
                said = Ui.Said;
                using (var manager = Resolve<FrmThemeManager>())
                {
                    Ui.Call(manager, "BtnDelete_Click", theme, EventArgs.Empty);
                    Assert.True(Ui.Until(() => said.Count == 2));
                }
            });
            Assert.Equal("操作失败！", said[1]);
            // After the refused delete, the theme is still in the server's list.
            Assert.Contains(Resolve<ITb_UseflBLL>().GetList().Result, t => t.id == theme.id);
        }

        [Fact]
        public void ConfirmingANewSecondLevelThemeTwiceQuicklyAddsItOnce()
        {
            Login("13900000000");
            var daily = Resolve<ITb_UseflBLL>().GetList().Result.Single(t => t.mc == "日常");
            Ui.Run(() =>
            {
                // typed makes the handler act on the first FrmThemeAdd only, even if the form is
                // seen again while the two keys are handled.
                var typed = false;
                Ui.Confirm(form =>
                {
                    if (!(form is FrmThemeAdd add) || typed) return;
                    typed = true;
                    Ui.Field<TextBoxEx>(add, "txtName").Value = "早餐";
                    // Return pressed twice in a row is the quick double confirm.
                    Ui.Key(add, Keys.Return);
                    Ui.Key(add, Keys.Return);
                });
                // BtnAdd2_Click gets the 日常 theme as sender, so the new theme goes under it.
                using (var manager = Resolve<FrmThemeManager>())
                    Ui.Call(manager, "BtnAdd2_Click", daily, EventArgs.Empty);
            });
            // The server must hold exactly one 早餐 row.
            Assert.Single(server.Table("pop_usefl"), t => (string)t["mc"] == "早餐");
        }
    }
}
