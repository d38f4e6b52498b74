using JalriMex.StubServer;
using JalriMex.Update;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace JalriMex.Tests.Update
{
    /// <summary>
    /// The updater against the stand-in update server, with the [Update] section as the main
    /// program writes it. The updater finds its ini from its base folder, which this test host
    /// gives without a closing separator: the window is pointed at the test's ini instead.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "jalrimex-update-" + Guid.NewGuid().ToString("N"));
        readonly string ini, program;
        readonly Server server;

        public UpdaterTests()
        {
            server = new Server(0, Path.Combine(dir, "state")).Start();
            ini = Path.Combine(dir, "Setting.ini");
            program = Path.Combine(dir, "JalriMexTest.exe");
            File.WriteAllText(program, "version 20240101");
            File.WriteAllText(server.FilePath("JalriMexTest.exe"), "version 20250101");
            server.Table("upgrade").Add(JObject.FromObject(new { bm_soft = "JalriMexTest", version = "20250101", url = "/JalriMexTest.exe" }));
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(dir, true);
        }

        /// <summary>Runs the updater; the message it ends with, if any.</summary>
        string RunUpdater(string version)
        {
            string shown = null;
            // ServiceName is set: Mono's ServiceController fails in its finalizer when its constructor
            // refuses an empty name.
            File.WriteAllText(ini, $"[UPDATE]\r\nAPPNAME=JalriMex更新\r\nURL={server.Url}/esb.axd/upgrade\r\nFILENAME={program}\r\nPRODUCTNAME=JalriMexTest\r\nSERVICENAME=JalriMexTest\r\nENGLISH=0\r\nVERSION={version}\r\n");
            Ui.Run(() =>
            {
                // The window closes itself after an update; a message (up to date, failure) ends the run too.
                var form = new FrmMain();
                typeof(FrmMain).GetField("ini", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new IniUtil(ini));
                var message = form.Controls.Find("lblMsg", true)[0];
                form.Show();
                Ui.Until(() => form.IsDisposed || message.Visible);
                if (!form.IsDisposed && message.Visible) shown = message.Text;
            });
            return shown;
        }

        [Fact]
        public void Takes_a_newer_version_and_writes_it()
        {
            RunUpdater("20240101");
            Assert.Equal("version 20250101", File.ReadAllText(program));
            Assert.Equal("20250101", new IniUtil(ini).GetValue("Update", "Version"));
            Assert.Equal("", new IniUtil(ini).GetValue("Update", "FailTime"));
        }

        [Fact]
        public void A_version_that_is_no_number_is_shown_as_a_failure()
        {
            Assert.Equal("Input string was not in a correct format.", RunUpdater("1.2"));
            Assert.Equal("version 20240101", File.ReadAllText(program));
            Assert.NotEqual("", new IniUtil(ini).GetValue("Update", "FailTime"));
        }

        [Fact]
        public void Leaves_an_equal_version_alone()
        {
            RunUpdater("20250101");
            Assert.Equal("version 20240101", File.ReadAllText(program));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)] // a server that ignores Range answers 200 with the whole file: the download starts again
        public void A_broken_off_download_resumes_with_Range(bool serverIgnoresRange)
        {
            var data = Enumerable.Range(0, 100000).Select(i => (byte)(i * 7 % 251)).ToArray();
            File.WriteAllBytes(server.FilePath("Package.exe"), data);
            if (serverIgnoresRange) server.Map("/Package.exe", req => { req.Headers.Remove("Range"); return Reply.File(data); });
            var file = Path.Combine(dir, "Package.exe");
            File.WriteAllBytes(file + ".tmp", data.Take(40000).ToArray());

            Assert.True(FrmMain.DownLoad(server.Url + "/Package.exe", file, null));
            Assert.Equal(data, File.ReadAllBytes(file));
        }
    }
}
