/*
 * Checks the label builder by drawing small templates and reading the pictures back. Dark pixels
 * inside a box show where text landed, ZXing decodes the barcode, and a pixel-by-pixel comparison
 * shows that a unit conversion draws the same label as the converted values would. Template,
 * Element and Request build the hashtable the builder takes, with the template and item each
 * serialized as a one-element JSON list. Other tests cover the gzip-packed single-label path, TSPL
 * printer lines, missing keys and the renaming of ids by Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Xunit;

namespace JalriMex.Tests.LabelBuild
{
    public class BuildBLLTests
    {
        /// <summary>
        /// NameBox ends at y 50 and CodeBox at y 150, so the band from 160 to 200 on a 200-high
        /// label stays blank when only these two are drawn.
        /// </summary>
        static readonly Rectangle NameBox = new Rectangle(10, 10, 200, 40), CodeBox = new Rectangle(10, 70, 260, 80);

        static Ts_LabelFormat Template(params Ts_LabelAttribute[] design) =>
            new Ts_LabelFormat { ID = "t1", Type = 1, Width = 300, Height = 200, BackColor = Color.White, DesignFile = design.ToList() };

        /// <summary>
        /// LabelName falls back to the field when no name is given; font, size and barcode format
        /// are the same for every element.
        /// </summary>
        static Ts_LabelAttribute Element(LTYPE type, string field, Rectangle box, string name = null) =>
            new Ts_LabelAttribute { LabelType = type, LabelField = field, LabelName = name ?? field, X = box.X, Y = box.Y, Width = box.Width, Height = box.Height, FontFamily = "Arial", FontSize = 16, BarcodeFormat = (int)BTYPE.CODE_128 };

        /// <summary>
        /// imageType image makes the builder answer with a Bitmap, which the first test checks with
        /// IsType and the unit test casts.
        /// </summary>
        static Hashtable Request(Ts_LabelFormat template, Tb_Shopsp item, Tb_Dw dw) => new Hashtable
        {
            { "priceTagId", "1" },
            { "templateJson", JsonConvert.SerializeObject(new List<Ts_LabelFormat> { template }) },
            { "itemsJson", JsonConvert.SerializeObject(new List<Tb_Shopsp> { item }) },
            { "resourceJson", "[]" },
            { "paramJson", JsonConvert.SerializeObject(dw) },
            { "imageType", "image" },
        };

        /// <summary>
        /// Counts pixels darker than half brightness inside the box, with Right and Bottom
        /// excluded; the tests take more than 50 as text drawn there.
        /// </summary>
        static int Dark(Bitmap bmp, Rectangle box)
        {
            int n = 0;
            for (int x = box.Left; x < box.Right; x++)
                for (int y = box.Top; y < box.Bottom; y++)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) n++;
            return n;
        }

        /// <summary>
        /// Gives null when ZXing finds no barcode; TryHarder makes it search longer.
        /// </summary>
        static string Read(Bitmap bmp) => new ZXing.BarcodeReader { Options = { TryHarder = true } }.Decode(bmp)?.Text;

        /// <summary>
        /// Sizes are compared first so GetPixel never reads past the edge of the smaller bitmap.
        /// </summary>
        static bool SameImage(Bitmap a, Bitmap b) =>
            a.Size == b.Size && Enumerable.Range(0, a.Width).All(x => Enumerable.Range(0, a.Height).All(y => a.GetPixel(x, y) == b.GetPixel(x, y)));

        [Fact]
        public void BuildDrawsTheItemWhereTheTemplatePutsItsFields()
        {
            var template = Template(Element(LTYPE.Field, "mc", NameBox), Element(LTYPE.Barcode, "barcode", CodeBox));
            var item = new Tb_Shopsp { mc = "APPLE", barcode = "6901234567892" };

            var result = new BuildBLL().BuildForLabel(Request(template, item, new Tb_Dw()));

            Assert.True(result.Item1, result.Item3);
            var bmp = Assert.IsType<Bitmap>(result.Item2);
            Assert.Equal(new Size(300, 200), bmp.Size);
            Assert.True(Dark(bmp, NameBox) > 50);
            // Nothing is drawn below the barcode box, so every pixel of the bottom 40 rows is
            // light.
            Assert.Equal(0, Dark(bmp, new Rectangle(0, 160, 300, 40)));
            Assert.Equal("6901234567892", Read(bmp));

            // flagCrop cuts a top-docked video area away; the default (base64) answer is the PNG
            template.DesignFile.Add(new Ts_LabelAttribute { LabelType = LTYPE.Video, Dock = System.Windows.Forms.DockStyle.Top, Height = 60, Width = 300 });
            var ht = Request(template, item, new Tb_Dw());
            ht.Remove("imageType");
            ht["flagCrop"] = "1";
            // The 60-high top-docked area is removed: 200 - 60 leaves a 300 x 140 picture.
            var cropped = new BuildBLL().Build(ht);
            Assert.True(cropped.Success);
            using (var png = Image.FromStream(new MemoryStream(Convert.FromBase64String((string)cropped.Data))))
                Assert.Equal(new Size(300, 140), png.Size);
        }

        [Fact]
        public void BuildFailsWithAMessageWhenAKeyIsMissing()
        {
            var result = new BuildBLL().BuildForLabel(new Hashtable { { "templateJson", "[]" } });
            Assert.False(result.Item1);
            // Missing keys make BuildForLabel return false with a message rather than throw.
            Assert.Equal("参数有误", result.Item3);
        }

        [Theory]
        [InlineData(2, 4, "kg", "12.50", "斤", "6.25")]       // sold by weight, shown per 斤: price halved
        [InlineData(2, 3, "公斤", "12.50", "500g", "6.25")]
        [InlineData(4, 1, "斤", "6.25", "kg", "12.50")]       // priced per 斤, shown per kg: price doubled
        [InlineData(2, 1, "kg", "12.50", "kg", "12.50")]      // display unit kg: unchanged
        [InlineData(2, 4, "g", "12.50", "g", "12.50")]        // a unit merely inside the list ("g" in "kg", "500g") is not converted
        [InlineData(4, 1, "g", "6.25", "g", "6.25")]
        public void TbDwConvertsPricesBetweenKgAndJin(int spunit, int display, string dw, string price, string shownDw, string shownPrice)
        {
            var template = Template(Element(LTYPE.Field, "dw", NameBox), Element(LTYPE.Field, "dj_ls", new Rectangle(10, 60, 200, 40)));
            // Each case builds twice: once with the unit settings, and once with the expected unit
            // and price and no settings. The two pictures must match pixel for pixel, e.g. spunit
            // 2, display 3, 公斤 at 12.50 drawn as 500g at 6.25.
            var converted = new BuildBLL().Build(Request(template, new Tb_Shopsp { dw = dw, dj_ls = decimal.Parse(price) }, new Tb_Dw { spunit = spunit, spdisplayunit = display }));
            var expected = new BuildBLL().Build(Request(template, new Tb_Shopsp { dw = shownDw, dj_ls = decimal.Parse(shownPrice) }, new Tb_Dw()));

            Assert.True(converted.Success);
            Assert.True(SameImage((Bitmap)converted.Data, (Bitmap)expected.Data));
        }

        [Fact]
        public void BuildSingleLabelReadsAGzipTemplateAndFillsItsFields()
        {
            // two elements show the same field (mc)
            var template = Template(Element(LTYPE.Field, "mc", NameBox, "品名"), Element(LTYPE.Barcode, "barcode", CodeBox), Element(LTYPE.Field, "dj_ls", new Rectangle(10, 160, 200, 30), "售价"),
                Element(LTYPE.Field, "mc", new Rectangle(220, 160, 70, 30), "品名"));
            string packed = GZipUtil.GZipCompressString(JsonConvert.SerializeObject(template));
            Assert.StartsWith("H4s", packed);

            // flag_autoFilled fills the fields without a data source; with it left off the call
            // fails with the message asserted at the end.
            var result = new BuildBLL().BuildSingleLabel(new LabelCmdData { template = packed, flag_autoFilled = 1, autoFixJeOrSl = true });

            Assert.True(result.Item1, result.Item3);
            using (var bmp = new Bitmap(new MemoryStream(Convert.FromBase64String((string)result.Item2))))
            {
                Assert.Equal(new Size(300, 200), bmp.Size);
                Assert.True(Dark(bmp, NameBox) > 50);
                Assert.Equal("134567890123", Read(bmp));
            }

            // An unpacked "[]" template fails as well.
            Assert.False(new BuildBLL().BuildSingleLabel(new LabelCmdData { template = "[]" }).Item1);
            Assert.Equal("未实现数据提供方法", new BuildBLL().BuildSingleLabel(new LabelCmdData { template = packed }).Item3);
        }

        [Fact]
        public void GetInstructionOfTsplWritesTheTemplatesPrinterLines()
        {
            var template = Template(Element(LTYPE.Field, "mc", NameBox), Element(LTYPE.Barcode, "barcode", CodeBox),
                Element(LTYPE.Field, "dj_ls", new Rectangle(100, 160, 100, 30)), new Ts_LabelAttribute { LabelType = LTYPE.Line, X = 0, Y = 155, Width = 300, LineWidth = 2 });
            string json = JsonConvert.SerializeObject(template);
            List<string> asked = null;
            var cmd = new TsplCmdData
            {
                template = json,
                digit = 1,
                autoFixJeOrSl = true,
                dataProvider = keys => { asked = keys; return new Hashtable { { "mc", "Say \"hi\"" }, { "barcode", "6901234567892" }, { "dj_ls", "12.26" } }; }
            };

            var lines = new BuildBLL().GetInstructionOfTspl(cmd);

            // The provider is asked for the keys in design order, and GetLabelFieldKeys gives the
            // same list from the gzip-packed form of the same template.
            Assert.Equal(new[] { "mc", "barcode", "dj_ls" }, asked);
            Assert.Equal(asked, new BuildBLL().GetLabelFieldKeys(GZipUtil.GZipCompressString(json)));
            // The quote in the name is written as \["], dj_ls 12.26 with digit 1 prints as 12.3,
            // and the line element becomes a BAR command.
            Assert.Equal(new[]
            {
                "SIZE 76.2 mm,50.8 mm", "GAP 0 mm,0 mm", "DIRECTION 0,0", "CLS",
                "TEXT 20,20,\"TSS24.BF2\",0,2,2,\"Say \\[\"]hi\\[\"]\"",
                "BARCODE 20,142,\"128\",138,1,0,2,2,\"6901234567892\"",
                "TEXT 203,325,\"TSS24.BF2\",0,2,2,\"12.3\"",
                "BAR 0,315,609,4",
                "PRINT 1,1"
            }, lines);
            // Without a dataProvider, and with text that is not a packed template, both calls end
            // in InvalidCastException.
            Assert.Throws<InvalidCastException>(() => new BuildBLL().GetInstructionOfTspl(new TsplCmdData { template = json }));
            Assert.Throws<InvalidCastException>(() => new BuildBLL().GetLabelFieldKeys("{not json}"));
        }

        [Fact]
        public void UpdateGivesTheTemplatesTheirNewIds()
        {
            // r1 and c1 have entries in the id map and r9 has none, so r9 must come through
            // unchanged.
            var main = Template(new Ts_LabelAttribute { ResourceId = "r1", ItemLabelId = "c1" }, new Ts_LabelAttribute { ResourceId = "r9" });
            var info = new Tb_Info_TemplateEx { new_id = "t2" };
            info.resource.Add(new ResourceEx { id = "r1", new_id = "r2" });
            info.childtemplateids.Add(new ChildTemplateIdEx { id = "c1", new_id = "c2" });

            var result = new BuildBLL().Update(new Hashtable { { "templateJson", JsonConvert.SerializeObject(new[] { main }) }, { "infotemplateJson", JsonConvert.SerializeObject(info) } });

            var updated = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>((string)result.Data).Single();
            // The template takes new_id t2, each mapped resource and child id is swapped, and
            // unmapped ones keep their value.
            Assert.Equal("t2", updated.ID);
            Assert.Equal(new[] { "r2", "r9" }, updated.DesignFile.Select(d => d.ResourceId));
            Assert.Equal("c2", updated.DesignFile[0].ItemLabelId);
        }
    }
}
