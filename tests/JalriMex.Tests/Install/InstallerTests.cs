/*
 * Tests the installer's unpacking through FrmMain.ExeAllDeComp, using a zip built in a temporary
 * folder. The first run unpacks into a fresh folder and must bring the packaged database and a
 * Chinese-named file with it. The second run, over a changed install, must replace the program but
 * leave the existing database untouched. The temporary folder is deleted at the end only when
 * every assertion passes.
 */
using Ionic.Zip;
using JalriMex.Install.Core;
using System;
using System.IO;
using System.Text;
using Xunit;

namespace JalriMex.Tests.Install
{
    public class InstallerTests
    {
        [Fact]
        public void Unpacks_into_a_fresh_folder_and_keeps_an_existing_database()
        {
            var dir = Path.Combine(Path.GetTempPath(), "jalrimex-install-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var zip = Path.Combine(dir, "bin.zip");
            // Entry names are stored in GB2312 so that the Chinese file name survives the round
            // trip, as the check below requires.
            using (var z = new ZipFile(Encoding.GetEncoding("gb2312")))
            {
                z.AddEntry("JalriMex.exe", "program 2");
                z.AddEntry("cache/data/dbmain.db", "packaged database");
                z.AddEntry("cache/价签模板.txt", "template");
                z.Save(zip);
            }
            var target = Path.Combine(dir, "JalriMex");
            var db = Path.Combine(target, "cache", "data", "dbmain.db");

            Assert.True(FrmMain.ExeAllDeComp(zip, target, null));
            Assert.Equal("packaged database", File.ReadAllText(db));
            Assert.True(File.Exists(Path.Combine(target, "cache", "价签模板.txt")));

            // A repair over an installed program: the program is replaced, its database stays.
            File.WriteAllText(db, "local database");
            File.WriteAllText(Path.Combine(target, "JalriMex.exe"), "program 1");
            // The return value is not checked here; only the file contents after the second run
            // matter.
            FrmMain.ExeAllDeComp(zip, target, null);
            Assert.Equal("local database", File.ReadAllText(db));
            Assert.Equal("program 2", File.ReadAllText(Path.Combine(target, "JalriMex.exe")));
            Directory.Delete(dir, true);
        }
    }
}
