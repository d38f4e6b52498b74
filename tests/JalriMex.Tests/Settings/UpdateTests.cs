/*
 * Checks the update flow. The constructor starts a local HTTP server, sends the program's HTTP
 * traffic to it through the http_proxy variable, sets the installed version in the ini's update
 * section and deletes any updater file. The test first gives the upgrade table an entry with the
 * same version, where ExecUpdate returns false and writes nothing. It then adds a newer entry,
 * where ExecUpdate returns true, writes the updater and fills the update section. Dispose restores
 * the proxy, clears the update keys and removes the files.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Utility;
using JalriMex.StubServer;
using JalriMex.UI;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using Xunit;

namespace JalriMex.Tests.Settings
{
    /// <summary>
    /// The update check (FrmUpdate → SysUpdateBLL) against the stand-in update server, which the
    /// program names as http://update.example and reaches through the proxy setting (http_proxy,
    /// which Mono's HttpClient reads).
    /// </summary>
    public class UpdateTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "jalrimex-update-check-" + Guid.NewGuid().ToString("N"));
        readonly Server server;
        /// <summary>
        /// Path of the updater that the program writes out, with separators turned to this host's.
        /// </summary>
        readonly string updater = DirUtil.AuxiliaryToolUpdate.Replace('\\', '/');
        /// <summary>
        /// Saved for Dispose. If it was unset it is null, and SetEnvironmentVariable with null
        /// removes the variable again.
        /// </summary>
        readonly string http_proxy = Environment.GetEnvironmentVariable("http_proxy");

        public UpdateTests()
        {
            server = new Server(0, dir).Start();
            Environment.SetEnvironmentVariable("http_proxy", server.Url);
            // The installed version that the server's entries are compared against.
            BaseUtil.ini.SetValue(Global.Update, "Version", "20240101");
            // Deleting the file first means the File.Exists check below only sees what this run
            // writes.
            File.Delete(updater);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("http_proxy", http_proxy);
            foreach (var key in new[] { "AppName", "URL", "FileName", "ProductName", "English", "Version", "Download" })
                BaseUtil.ini.SetValue(Global.Update, key, null);
            File.Delete(updater);
            server.Stop();
            Directory.Delete(dir, true);
        }

        [Fact]
        public async System.Threading.Tasks.Task A_newer_version_on_the_update_server_writes_out_the_updater_and_its_ini_section()
        {
            var name = PNameUtil.GetPName();
            var check = AutoFac.Resolve<ISysUpdateBLL>();
            // An entry at the installed version is not newer, so no update follows.
            server.Table("upgrade").Add(JObject.FromObject(new { bm_soft = name, version = "20240101", url = "/Program.exe" }));
            Assert.False(await check.ExecUpdate(UI.Properties.Resources.AuxiliaryToolUpdate));
            Assert.False(File.Exists(updater));

            server.Table("upgrade").Add(JObject.FromObject(new { bm_soft = name, version = "20250101", url = "/Program.exe" }));
            // With a newer entry available, the check succeeds and writes the updater from the
            // resource it is given.
            Assert.True(await check.ExecUpdate(UI.Properties.Resources.AuxiliaryToolUpdate));

            // The written updater matches the JalriMex.Update assembly byte for byte.
            Assert.Equal(File.ReadAllBytes(typeof(JalriMex.Update.FrmMain).Assembly.Location), File.ReadAllBytes(updater));
            string Update(string key) => BaseUtil.ini.GetValue(Global.Update, key);
            Assert.Equal("http://update.example/esb.axd/upgrade", Update("URL"));
            Assert.Equal(System.Windows.Forms.Application.ExecutablePath, Update("FileName"));
            // The ini keeps the installed version rather than the server's newer one. The new file
            // is reached through Download.
            Assert.Equal((name, "20240101"), (Update("ProductName"), Update("Version")));
            Assert.Equal("http://update.example/Program.exe", Update("Download"));
        }
    }
}
