/*
 * Tests of the shelf-label sync. Each test starts with Login, which wipes Setting.ini and the
 * local database through Tool.Reset and then writes the ESLSETTING keys. Tool.Cloud starts a local
 * cloud server and routes the program's web requests to it through the default proxy. Goods enter
 * through ITb_ShopspBLL.AddRang, ISendBLL sends them, and the assertions read the cloud's tables.
 * Dispose calls Tool.Restore after every test, and the shared collection keeps these tests from
 * running alongside the others that use Setting.ini.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.UI;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace JalriMex.Tests.CcTool
{
    /// <summary>Syncing shelf labels to the label clouds (FrmAsync) and the local label service.</summary>
    [Collection("Setting.ini")]
    public class EslTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes the test class after each test, so every test's clouds, proxy and
        /// temporary folders are undone even when the test fails.
        /// </summary>
        public void Dispose() => Tool.Restore();

        static void Login(string brand)
        {
            // Reset deletes Setting.ini, so it has to run before the values below or they would be
            // lost with the file.
            Tool.Reset();
            Tool.Ini.SetValue("ESLSETTING", "BRAND", brand);
            Tool.Ini.SetValue("ESLSETTING", "USERCODE", "shop01");
            // The password is stored as its MD5 hash from EncryptUtil, not as plain text.
            Tool.Ini.SetValue("ESLSETTING", "PASSWORD", EncryptUtil.MD5Encrypt("123456"));
            Tool.Ini.SetValue("ESLSETTING", "STORESCODE", "1000");
        }

        [Fact]
        public void Bsj_sync_sends_the_goods_waiting_once_and_reports_the_goods_that_cannot_be_labelled()
        {
            Login("BSJESL");
            var cloud = Tool.Cloud();
            var goods = Tool.Resolve<ITb_ShopspBLL>();
            var send = Tool.Resolve<ISendBLL>();
            goods.AddRang(new List<Tb_Shopsp> { Tool.Good("6901", "牛奶", 5.5m), Tool.Good("6902", "赠品", 0m) }, true, false);

            // Check fetches the app id from the cloud; the next assertion expects the same id to
            // be stored under APPID in Setting.ini.
            var check = send.Check();
            Assert.True(check.Success, check.Message.FirstOrDefault());
            var app = Assert.IsType<AppIdModel>(check.Data);
            Assert.Equal(app.appid, Tool.Ini.GetValue("ESLSETTING", "APPID"));
            Assert.True(send.CheckShop(app).Success);
            // The list holds 6901 at 5.5 and 6902 at 0. Only 6902, the good priced 0, is expected
            // back from AddESL as a good it cannot label.
            var errors = goods.AddESL(goods.GetList(null));
            var result = send.Async();

            Assert.Equal("6902", Assert.Single(errors).barcode);
            Assert.True(result.Success, result.Message.FirstOrDefault());
            Assert.Equal(5.5m, (decimal)Assert.Single(cloud.Table("bsj_goods"), g => (string)g["barcode"] == "6901")["dj_ls"]);
            // A second Async right after a successful one finds nothing in line and returns the
            // nothing-to-sync message in Message[0].
            Assert.Equal("没有需要同步的商品", send.Async().Message[0]);
        }

        [Fact]
        public void Hanshow_sync_posts_to_the_domain_of_the_settings()
        {
            Login("HANSHOWESL");
            var cloud = Tool.Cloud();
            // The Hanshow posts go to DOMAIN, so it must name the local cloud. The record stored
            // there carries USERCODE and STORESCODE from Login.
            Tool.Ini.SetValue("ESLSETTING", "DOMAIN", cloud.Url);
            Tool.Resolve<ITb_ShopspBLL>().AddRang(new List<Tb_Shopsp> { Tool.Good("6903", "面包", 8m) }, true, false);

            var result = Tool.Resolve<ISendBLL>().Async();

            Assert.True(result.Success, result.Message.FirstOrDefault());
            Assert.Equal(("shop01", "1000"), ((string)cloud.Table("hanshow_goods").Single()["customer"], (string)cloud.Table("hanshow_goods").Single()["store"]));
        }

        [Fact]
        public void Saving_a_hanshow_brand_stores_mqtt_off_whatever_the_hidden_mqtt_box_held()
        {
            Login("HANSHOWESL");
            Tool.Ini.SetValue("ESLSETTING", "DOMAIN", "http://127.0.0.1:1");
            // MQTT is 1 before the form opens; after the form's Save ends true, the setting must
            // read 0.
            Tool.Ini.SetValue("ESLSETTING", "MQTT", "1");
            Ui.Run(() =>
            {
                using var frm = Tool.Resolve<FrmAsync>();
                frm.Show();
                Assert.True(Ui.Wait((Task<bool>)Ui.Call(frm, "Save")));
            });
            Assert.Equal("0", Tool.Ini.GetValue("ESLSETTING", "MQTT"));
        }

        [Fact]
        public void A_price_change_puts_the_good_in_line_again_and_the_daily_clean_up_drops_what_was_sent()
        {
            Login("BSJESL");
            var cloud = Tool.Cloud();
            var goods = Tool.Resolve<ITb_ShopspBLL>();
            var send = Tool.Resolve<ISendBLL>();
            send.Check();
            goods.AddRang(new List<Tb_Shopsp> { Tool.Good("6904", "酸奶", 6m) }, true, false);
            send.Async();

            // With the second argument false, the new price is stored but not put in line, so the
            // next Async has nothing to send. The same call with true puts the good in line, and
            // exactly one good is sent.
            goods.AddRang(new List<Tb_Shopsp> { Tool.Good("6904", "酸奶", 6.8m) }, false, false);
            Assert.Equal("没有需要同步的商品", send.Async().Message[0]);
            goods.AddRang(new List<Tb_Shopsp> { Tool.Good("6904", "酸奶", 6.8m) }, true, false);
            Assert.Equal("同步成功1条", send.Async().Message[0]);
            // After the clean-up, the local good keeps 6.8 as dj_ls and 6 as dj_ls_old, and the
            // cloud holds 6.8.
            send.DeleteAsyncData();

            var good = goods.GetList(null).Single();
            Assert.Equal((6.8m, 6m), (good.dj_ls, good.dj_ls_old));
            Assert.Equal(6.8m, (decimal)cloud.Table("bsj_goods").Single()["dj_ls"]);
            // AddESL puts the good in line again, so one good is sent.
            goods.AddESL(goods.GetList(null));
            Assert.Equal("同步成功1条", send.Async().Message[0]);
        }

        [Fact]
        public void The_local_service_is_downloaded_unpacked_and_looked_up_with_the_service_manager()
        {
            Login("BSJESL");
            var cloud = Tool.Cloud();
            // CheckService fails before Check and succeeds after it, so its result depends on what
            // Check stores.
            Assert.False(Tool.Resolve<ISendBLL>().CheckService().Success);
            Tool.Resolve<ISendBLL>().Check();
            Assert.True(Tool.Resolve<ISendBLL>().CheckService().Success);
            // A zip with one empty entry is stored among the cloud's files. The cloud's root route
            // serves a stored file by its file name, so the URL below reaches it.
            using (var zip = ZipFile.Open(cloud.FilePath("bsjeslservice.zip"), ZipArchiveMode.Create))
                zip.CreateEntry("JalriMex.EslService.exe").Open().Dispose();
            var path = Path.Combine(Tool.Temp("svc"), "bsjeslservice.zip");

            Tool.Resolve<ITb_ShopspBLL>().Download(cloud.Url + "/bsjeslservice.zip", path);

            // ExeAllDeComp unpacks into the zip's own folder. The assertions expect the exe there
            // and the zip deleted.
            Assert.True(ZipUtil.ExeAllDeComp(path, Path.GetDirectoryName(path), true, true));
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(path), "JalriMex.EslService.exe")));
            Assert.False(File.Exists(path));
            Assert.Null(new ServiceUtil(Global.ServiceName).sc);
        }
    }
}
