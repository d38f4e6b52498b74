using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace JalriMex.Tests.Start
{
    /// <summary>BuildBLL's TSPL commands for one label (GetInstructionOfTspl).</summary>
    public class TsplTests
    {
        [Fact]
        public void ATemplateWithDataGivesThePrinterCommandsOfOneLabel()
        {
            var template = new Ts_LabelFormat
            {
                Width = 200, Height = 120,
                DesignFile = new List<Ts_LabelAttribute>
                {
                    new Ts_LabelAttribute { LabelType = LTYPE.Field, LabelField = "mc", X = 10, Y = 5, FontSize = 24 },
                    new Ts_LabelAttribute { LabelType = LTYPE.Field, LabelField = "je", X = 10, Y = 40, FontSize = 12 },
                    new Ts_LabelAttribute { LabelType = LTYPE.Barcode, LabelField = "barcode", X = 10, Y = 60, Width = 150, Height = 40 },
                },
            };
            var cmd = new TsplCmdData
            {
                template = JalriMex.LabelBuild.Utility.GZipUtil.GZipCompressString(JalriMex.LabelBuild.Utility.JsonConvert.SerializeObject(template)),
                autoFixJeOrSl = true,
                dataProvider = keys => new Hashtable { { "mc", "苹果" }, { "je", "3.5" }, { "barcode", "6901234567892" } },
            };

            var lines = new BuildBLL().GetInstructionOfTspl(cmd);

            Assert.Equal("SIZE 50 mm,30 mm", lines[0]);
            Assert.Contains("TEXT 20,10,\"TSS24.BF2\",0,2,2,\"苹果\"", lines);
            Assert.Contains("TEXT 20,80,\"TSS24.BF2\",0,1,1,\"3.50\"", lines);
            Assert.Contains("BARCODE 20,120,\"EAN13\",80,1,0,2,2,\"6901234567892\"", lines);
            Assert.Equal("PRINT 1,1", lines[lines.Count - 1]);
        }
    }
}
