using System;
using System.IO;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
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
        public void LogInfoWritesTheDaysLogFile()
        {
            string text = "log line " + Guid.NewGuid();
            Log.Info(text);
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cache", "logs", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains(text, reader.ReadToEnd());
            }
        }
    }
}
