/*
 * Tests core helpers of the label builder: gzip-then-Base64 packing of template text, enum
 * descriptions read from attributes, resuming downloads, and the daily log file. The download test
 * runs a local HTTP server on a free port with its own state folder. It maps a route whose handler
 * strips the Range header before replying, so the client must notice that its partial file was not
 * resumed. Each test cleans up its temporary folder in finally, even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.StubServer;
using Xunit;

namespace JalriMex.Tests.Core
{
    public class CoreTests
    {
        [Fact]
        public void TemplateTextRoundTripsThroughGzipBase64()
        {
            string template = "{\"ID\":\"t1\",\"Name\":\"价签模板\",\"DesignFile\":[]}";
            string packed = GZipUtil.GZipCompressString(template);
            // Every gzip stream begins with the bytes 1F 8B 08, which Base64-encode as "H4s", so
            // this prefix shows the output is Base64 of a raw gzip stream.
            Assert.StartsWith("H4s", packed);
            Assert.Equal(template, GZipUtil.GZipDecompressString(packed));
        }

        [Fact]
        public void EnumDescriptionComesFromItsAttribute()
        {
            Assert.Equal("条码", LTYPE.Barcode.ToDescription());
            Assert.Equal("页面设置", LTYPE.Field.ToDescription());
        }

        [Fact]
        public void DownloadStartsAgainWhenTheServerIgnoresRange()
        {
            var dir = Path.Combine(Path.GetTempPath(), "download-" + Guid.NewGuid().ToString("N"));
            var server = new Server(0, Path.Combine(dir, "state")).Start();
            try
            {
                // Byte values follow i*7 mod 251, so data placed at the wrong offset cannot match
                // by chance.
                var data = Enumerable.Range(0, 30000).Select(i => (byte)(i * 7 % 251)).ToArray();
                // A server that ignores Range: the stand-in answers 206 only to a request that still has it.
                server.Map("/init.zip", req => { req.Headers.Remove("Range"); return Reply.File(data); });
                var file = Path.Combine(dir, "init.zip");
                // The 10000-byte partial file makes the client resume, but the full 30000 bytes
                // come back; appending them would give 40000 bytes, so the check below only passes
                // if the client rewrites the file from the start.
                File.WriteAllBytes(file, data.Take(10000).ToArray());

                Assert.True(new HttpClientUtil().DownloadAsync(server.Url + "/init.zip", file).Result);
                Assert.Equal(data, File.ReadAllBytes(file));
            }
            finally
            {
                server.Stop();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LogInfoWritesTheDaysLogFile()
        {
            string text = "log line " + Guid.NewGuid();
            Log.Info(text);
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cache", "logs", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            // FileShare.ReadWrite lets the test read the log while the logger may still hold it
            // open for writing.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains(text, reader.ReadToEnd());
            }
        }
    }
}
