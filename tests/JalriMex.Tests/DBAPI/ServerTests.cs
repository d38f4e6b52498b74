/*
 * Checks the HTTP-based product sources against a local server started per test instance: the SHYJ
 * login and item list, the KM token-signed list, and the product catalogue refresh. Every test
 * writes its settings afresh through Dbapi.Settings, and the class shares the "Setting.ini"
 * collection, so these tests never run alongside other Setting.ini tests. HttpUtil.Post changes
 * process-wide proxy state, so the constructor's field initialisers capture the default proxy and
 * http_proxy, and Dispose restores them together with stopping the server and deleting its state
 * folder.
 */
using JalriMex.DBAPI;
using JalriMex.DBAPI.BLL;
using JalriMex.DBAPI.Utility;
using JalriMex.StubServer;
using System;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace JalriMex.Tests.DBAPI
{
    /// <summary>The HTTP sources, against the stand-in server (stubs/Server) reached through the settings.</summary>
    [Collection("Setting.ini")]
    public class ServerTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; the GUID-named state folder keeps each test
        /// instance's server state apart.
        /// </summary>
        readonly Server server = new Server(0, Path.Combine(Path.GetTempPath(), "dbapi-stub-" + Guid.NewGuid().ToString("N"))).Start();
        // HttpUtil.Post clears the process's default proxy; the catalogue test sets it and http_proxy.
        readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
        /// <summary>
        /// Captured before any test changes it, so Dispose can put back the value the process
        /// started with, even when that was null.
        /// </summary>
        readonly string http_proxy = Environment.GetEnvironmentVariable("http_proxy");

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(server.StateDir, true);
            WebRequest.DefaultWebProxy = proxy;
            Environment.SetEnvironmentVariable("http_proxy", http_proxy);
        }

        [Fact]
        public void Shyj_logs_in_with_the_shop_code_then_reads_the_shops_items_at_the_sale_price()
        {
            // The user name uses a full-width colon here and an ASCII colon in the next test; the
            // reader must accept both as the separator.
            Dbapi.Settings(("CODE", "CYSHYJ"), ("DBTYPE", "SHYJAPI"), ("SERVER", server.Url + "/shyj"), ("USERNAME", "1001：demo"),
                ("PASSWORD", EncryptUtil.MD5Encrypt("123456")), ("SHOP", "01"));

            var items = Dbapi.Read("SHYJAPI");

            // Items keep the server's order, and the second item's dj_tj comes back as 0.
            Assert.Equal(new[] { ("6901234567892", "苹果", 9.9m, 12.8m), ("100002", "香蕉", 6.5m, 0m) }, items.Select(i => (i.barcode, i.mc, i.dj_ls, i.dj_tj)));
            // A successful login stores these three ids in the settings for the requests that
            // follow.
            Assert.Equal(("u1", "s1", "m1"), (IniUtil.GetValue("ID_USER"), IniUtil.GetValue("ID_GSJG"), IniUtil.GetValue("ID_MASTERUSER")));
        }

        [Fact]
        public void Shyj_refuses_a_wrong_password()
        {
            Dbapi.Settings(("DBTYPE", "SHYJAPI"), ("SERVER", server.Url + "/shyj"), ("USERNAME", "1001:demo"), ("PASSWORD", EncryptUtil.MD5Encrypt("bad")));

            var result = Dbapi.Create("SHYJAPI").GetList();

            // Rejection is reported in the result rather than thrown: Success is false and the
            // first message holds the server's error text.
            Assert.False(result.Success);
            Assert.Equal("用户名或密码错误", result.Message.First());
        }

        [Fact]
        public void Km_signs_with_the_token_and_keeps_weighed_and_counted_items()
        {
            Dbapi.Settings(("CODE", "KMAPI"), ("DBTYPE", "KMAPI"), ("SERVER", server.Url + "/km"), ("PASSWORD", EncryptUtil.MD5Encrypt("km-token-0001")), ("SHOP", "0001"));

            var items = Dbapi.Read("KMAPI");

            Assert.Equal(new[] { ("21001", "五花肉", 1, 28.8m, 25.8m, "2024-01-01 08:00:00"), ("21002", "馒头", 2, 1.5m, 0m, null) },
                items.Select(i => (i.barcode, i.mc, i.flag_czfs, i.dj_ls, i.dj_tj, i.rq_tj_b)));

            // Only the token changes, so a failure here shows that the request is signed with the
            // PASSWORD setting.
            IniUtil.SetValue("PASSWORD", EncryptUtil.MD5Encrypt("other-token"));
            Assert.False(Dbapi.Create("KMAPI").GetList().Success);
        }

        [Fact]
        public void Refresh_downloads_the_catalogue_and_the_product_list_reads_it()
        {
            // The catalogue host is named in the code: it is reached through http_proxy.
            // (HttpUtil.Post clears the process's default proxy, so a test that ran it before would
            // leave the catalogue host unreachable: the proxy is set here too.)
            Environment.SetEnvironmentVariable("http_proxy", server.Url);
            WebRequest.DefaultWebProxy = new WebProxy(server.Url);
            // Emptying RtsDir first proves that Refresh itself writes the interface files and the
            // product list.
            foreach (var f in Directory.GetFiles(DirUtil.RtsDir)) File.Delete(f);
            var bll = new ProductBLL();

            var result = bll.Refresh();

            Assert.Equal((true, "刷新成功"), (result.Success, result.Message.First()));
            Assert.True(File.Exists(DirUtil.RtsDir + "pgodbc.sql"));
            var products = bll.GetList();
            // The downloaded products sit between fixed entries: EMPTY, EXCEL and TEXT come first
            // and OTHER comes last.
            Assert.Equal(new[] { "EMPTY", "EXCEL", "TEXT", "CYSHYJ", "KMAPI", "PGODBC", "YUNPOS", "ZSQL", "OTHER" }, products.Select(p => p.CODE));
            Assert.Equal(new[] { "SHYJAPI", "KMAPI", "ODBC", "DSN", "MSSQL" }, products.Skip(3).Take(5).Select(p => p.DBTYPE));
            // The list is kept only in its .rts form; no plain Product.txt is left behind.
            Assert.False(File.Exists(DirUtil.RtsDir + "Product.txt"));
            Assert.True(File.Exists(DirUtil.RtsDir + "Product.rts"));
        }
    }
}
