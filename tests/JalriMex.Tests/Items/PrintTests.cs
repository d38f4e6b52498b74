/*
 * Prints labels and checks the result. Whole flows print through the CUPS queue "PDF", read back
 * with pdftotext and with ZXing on pages rasterised by pdftoppm. Other tests call
 * BuildLabelControls directly and compare or decode the bitmaps it returns. Label and Element
 * build a 300×200 price tag, Templates writes templates where the program loads them, Printed
 * returns the PDF an action produced, and Barcodes reads one barcode per page. The flows cover
 * bill items printed from FrmLabelPrint, printing by template name through FrmInit.Print, and
 * reprinting and deleting records in FrmPrintReport. The renderer tests cover per-jin prices,
 * column widths, nested layouts, poster variants, QR codes and barcodes per edition.
 */
using JalriMex.IBLL;
using JalriMex.IDAL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalriMex.Tests.ItemLabels
{
    /// <summary>
    /// Labels printed to CUPS's PDF printer ("PDF", cups-pdf), which writes each job to ~/PDF;
    /// the page is read back with poppler (pdftotext, pdftoppm) and ZXing.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// Resolved once for the class. When HOME is unset, the tests look in /root/PDF.
        /// </summary>
        static readonly string PdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        /// <summary>A 标价签: name, price and unit, and the barcode (EAN-13), on the PDF printer.</summary>
        static Ts_LabelFormat Label(bool convertUnit = true) => new Ts_LabelFormat
        {
            ID = "lbl1", Name = "标价签", Type = 1, LabelType = 4, Width = 300, Height = 200, ColumnNum = 1, RowNum = 1, BackColor = Color.White,
            ConvertUnit = convertUnit, PrinterName = "PDF", IdMasterUser = "200",
            DesignFile = new List<Ts_LabelAttribute>
            {
                Element(LTYPE.Field, "mc", 10, 8, 280, 36),
                Element(LTYPE.Field, "dj_ls", 10, 50, 150, 40),
                Element(LTYPE.Field, "dw", 170, 58, 60, 30),
                Element(LTYPE.Barcode, "barcode", 10, 110, 280, 85),
            },
        };

        /// <summary>
        /// Every element, field or barcode, gets the same font, size 20 and EAN-13 format.
        /// LabelName repeats the field so each element is named after what it shows.
        /// </summary>
        static Ts_LabelAttribute Element(LTYPE type, string field, int x, int y, int w, int h) => new Ts_LabelAttribute
        { LabelType = type, LabelField = field, LabelName = field, X = x, Y = y, Width = w, Height = h, FontFamily = "WenQuanYi Micro Hei", FontSize = 20, BarcodeFormat = (int)BTYPE.EAN_13 };

        /// <summary>The templates as the sync leaves them for the program.</summary>
        static void Templates(params Ts_LabelFormat[] labels) => TextUtil.WriteToFile(DirUtil.LabelTemplate, JsonConvert.SerializeObject(labels.ToList()), true);

        /// <summary>CUPS with its PDF printer, started and added when missing.</summary>
        static void PdfPrinter()
        {
            // lpstat -r reports whether the scheduler runs. If it does not, cupsd is launched and
            // the test fails unless the scheduler reports running within the wait limit of 15.
            if (!Shop.Run("lpstat", "-r").Contains("is running"))
            {
                Shop.Run("cupsd", "");
                Assert.True(Ui.Until(() => Shop.Run("lpstat", "-r").Contains("is running"), 15));
            }
            // The queue is added only when lpstat -v does not list it. lpadmin -E enables the new
            // queue so it accepts jobs straight away.
            if (!Shop.Run("lpstat", "-v").Contains("PDF"))
                Shop.Run("lpadmin", "-p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd");
            // Does nothing when the directory already exists.
            Directory.CreateDirectory(PdfDir);
        }

        /// <summary>The PDF that the printer wrote while an action ran.</summary>
        static string Printed(Action print)
        {
            PdfPrinter();
            // A snapshot of the PDFs already present, so only a file that appears after print()
            // counts.
            var before = Directory.GetFiles(PdfDir, "*.pdf").ToList();
            print();
            string file = null;
            // The wait ends only when a new file exists, is non-empty and pdfinfo reports its
            // Pages, so a job still being written is not returned. After the limit of 60 the
            // assertion fails with "nothing printed". If several files appeared, the first one
            // listed is taken.
            Assert.True(Ui.Until(() => (file = Directory.GetFiles(PdfDir, "*.pdf").Except(before).FirstOrDefault()) != null
                && new FileInfo(file).Length > 0 && Shop.Run("pdfinfo", file).Contains("Pages"), 60), "nothing printed");
            return file;
        }

        /// <summary>The barcodes that ZXing reads on the pages of a PDF.</summary>
        static List<string> Barcodes(string pdf)
        {
            // A unique prefix in the temp directory keeps this PDF's page images apart from any
            // others.
            var prefix = Path.Combine(Path.GetTempPath(), "items-page-" + Guid.NewGuid().ToString("N"));
            // pdftoppm writes one PNG per page at 150 dpi, each named after the prefix.
            Shop.Run("pdftoppm", $"-r 150 -png {pdf} {prefix}");
            // Sorted by file name so the entries follow page order. Each page yields its first
            // decoded text, or null where nothing reads, and each Bitmap is disposed after
            // decoding.
            return Directory.GetFiles(Path.GetDirectoryName(prefix), Path.GetFileName(prefix) + "*.png").OrderBy(f => f)
                .Select(f => { using (var b = new Bitmap(f)) return new ZXing.BarcodeReader { Options = { TryHarder = true } }.Decode(b)?.Text; }).ToList();
        }

        [Fact]
        public void PrintingTheChosenItemsPrintsOnePageALabelAndCountsTheBill()
        {
            using (var shop = new Shop(PTYPE.LBL, "lbl"))
            {
                Shop.Resolve<IDataSyncBLL>().Get(new BackgroundWorker { WorkerReportsProgress = true }).Wait();
                // The template is written after the sync has finished.
                Templates(Label());
                // The items of a label request bill (手机标签申请单), as the bill import hands them on.
                var items = (List<Tb_Shopsp_Print>)Shop.Resolve<ITb_ShopspBLL>().GetItemBill(new Hashtable { { "bill_type", "BTNBQSQD" }, { "dh", "BQ0001" }, { "id_bill", "bq1" } }).Result.Data;
                // The bill lists sp5 before sp1, and the pages must keep that order.
                Assert.Equal(new[] { "sp5", "sp1" }, items.Select(i => i.id));

                Ui.Run(() =>
                {
                    Ui.Confirm();
                    using (var form = Shop.Resolve<FrmLabelPrint>())
                    {
                        // The template, the print flag and the items are set before Show.
                        form._label = Label();
                        form._print = true;
                        form._list = EntityUtil.Mapper<Tb_Shopsp, Tb_Shopsp_Print>(items);
                        form.Show();
                        // The print button's handler runs inside Printed, so the PDF it produces
                        // is caught.
                        var pdf = Printed(() => Ui.Call(form, "UI0307_Click", null, EventArgs.Empty));

                        // One page per label in item order: sp5's barcode first, then sp1's.
                        Assert.Equal(new[] { "6903456789014", "2000001000014" }, Barcodes(pdf));
                        // Printing is reported back: the server's bill bq1 reaches print_count 1.
                        Assert.True(Ui.Until(() => (int?)shop.Server.Table("bills").First(b => $"{b["id"]}" == "bq1")["print_count"] == 1));
                    }
                });
            }
        }

        [Fact]
        public void AHostProgramPrintsItemsByTemplateName()
        {
            using (new Shop(PTYPE.LBL, "lbl"))
            {
                // The unrelated template "其他" is listed first, so the lookup by the name 标价签 must
                // pass over it.
                Templates(new Ts_LabelFormat { ID = "other", Name = "其他", Type = 1, LabelType = 4, Width = 100, Height = 50, DesignFile = new List<Ts_LabelAttribute>() }, Label());
                // A single weighed item (flag_czfs 1) at 12.8 a kg with count 2.
                var json = JsonConvert.SerializeObject(new[] { new { id = "sp1", mc = "红富士苹果", barcode = "2000001000014", dj_ls = 12.8, dw = "kg", flag_czfs = 1, count = 2 } });

                string pdf = null;
                Ui.Run(() =>
                {
                    Ui.Confirm();
                    pdf = Printed(() => new FrmInit().Print(json, "标价签"));
                });

                // count 2 gives two pages, each with the same barcode.
                Assert.Equal(new[] { "2000001000014", "2000001000014" }, Barcodes(pdf));
                // 12.8 a kilogram, two decimals, prints per jin.
                var text = Shop.Run("pdftotext", pdf + " -");
                // A jin is half a kilogram: 12.8 / 2 = 6.40, and the unit prints as 斤 instead of
                // kg.
                Assert.Contains("6.40", text);
                Assert.Contains("斤", text);
            }
        }

        [Fact]
        public void PrintRecordsAreListedReprintedAndDeleted()
        {
            using (new Shop(PTYPE.CHST, "m1:chst"))
            {
                Templates(Label());
                // Records as a print pushed to the program leaves them: the items gzipped, by template.
                var items = JsonConvert.SerializeObject(new[] { new Tb_Shopsp_Print { id = "sp3", mc = "矿泉水", barcode = "6901234567892", dj_ls = 2m, dw = "瓶" } });
                // Two records for the same template lbl1, each holding the same single item.
                foreach (var id in new[] { "r1", "r2" })
                    Shop.Resolve<IBaseDAL>().Insert(new PrintReport { id = id, id_template = "lbl1", content_template = GZipUtil.GZipCompressString(items), rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), flag_state = 0, flag_delete = 0 });

                Ui.Run(() =>
                {
                    Ui.Confirm();
                    using (var form = Shop.Resolve<FrmPrintReport>())
                    {
                        form.Show();
                        var grid = Ui.Field<DataGridViewEx>(form, "dgv1").dgv;
                        Assert.True(Ui.Until(() => grid.Rows.Count == 2));
                        // Raises the cell-content click for row 0 in the named column, as a click
                        // on that cell's button would.
                        void Click(string column) => Ui.Call(form, "Dgv_CellContentClick", null, new DataGridViewCellEventArgs(grid.Columns[column].Index, 0));

                        // Reprinting row 0 gives one page carrying that record's item barcode.
                        var pdf = Printed(() => Click("retry"));
                        Assert.Equal(new[] { "6901234567892" }, Barcodes(pdf));

                        Click("delete");
                        // Deleting row 0 leaves one of the two records in the grid.
                        Assert.True(Ui.Until(() => grid.Rows.Count == 1));
                    }
                });
            }
        }

        /// <summary>Two pictures of one size with the same pixels.</summary>
        static bool Same(Bitmap a, Bitmap b) => a.Size == b.Size && Enumerable.Range(0, a.Width).All(x => Enumerable.Range(0, a.Height).All(y => a.GetPixel(x, y) == b.GetPixel(x, y)));

        [Fact]
        public void WeighedItemsPrintPerJinKeepingThePricesDecimals()
        {
            // Renders one item into a single label bitmap; the ref counters start at zero on every
            // call.
            Bitmap Page(Ts_LabelFormat label, Tb_Shopsp item)
            {
                int index = 0, size = 0, total = 0, count = 0;
                return BuildLabelControls.BuildTemplate(ref index, ref size, ref total, ref count, null, false, new List<Tb_Shopsp> { item }, label, null, 0, false, true);
            }
            Tb_Shopsp Item(decimal price, string dw, int czfs) => new Tb_Shopsp { mc = "苹果", barcode = "2000001000014", dj_ls = price, dw = dw, flag_czfs = czfs };

            // With ConvertUnit on, 12.80 a kg draws exactly the pixels of 6.40 a 斤 drawn with
            // conversion off.
            Assert.True(Same(Page(Label(), Item(12.80m, "kg", 1)), Page(Label(false), Item(6.40m, "斤", 1))));
            // 9.99 / 2 = 4.995, and the converted price draws as 5.00.
            Assert.True(Same(Page(Label(), Item(9.99m, "kg", 1)), Page(Label(false), Item(5.00m, "斤", 1))));
            // 12.8, written with one decimal, must not draw like 6.40; the decimals written in the
            // price carry into the halved one.
            Assert.False(Same(Page(Label(), Item(12.8m, "kg", 1)), Page(Label(false), Item(6.40m, "斤", 1))));
            // Counted items keep their price and unit.
            Assert.True(Same(Page(Label(), Item(12.80m, "个", 2)), Page(Label(false), Item(12.80m, "个", 2))));
        }

        /// <summary>
        /// A bare template of the given size and background, with one column, one row and the given
        /// elements.
        /// </summary>
        static Ts_LabelFormat Plain(string id, int width, int height, Color back, params Ts_LabelAttribute[] design) => new Ts_LabelFormat
        { ID = id, Name = id, Type = 1, Width = width, Height = height, ColumnNum = 1, RowNum = 1, BackColor = back, DesignFile = design.ToList() };

        /// <summary>
        /// A 100×100 element of type Label at x, filled by the template whose ID is child.
        /// </summary>
        static Ts_LabelAttribute Slot(string child, int x) => new Ts_LabelAttribute { LabelType = LTYPE.Label, ItemLabelId = child, X = x, Y = 0, Width = 100, Height = 100 };

        [Fact]
        public void APageHoldsEveryColumnAndANestedLayoutShowsItsItemsPageByPage()
        {
            // These counters are shared by the three BuildTemplate calls below, so each call sees
            // what the previous one left.
            int index = 0, size = 0, total = 0, count = 0;
            var items = Enumerable.Range(1, 3).Select(i => new Tb_Shopsp { mc = "商品" + i, dj_ls = i }).ToList();

            var columns = Plain("cols", 100, 50, Color.Black);
            columns.ColumnNum = 3;
            columns.ColumnSpacing = 10;
            var page = BuildLabelControls.BuildTemplate(ref index, ref size, ref total, ref count, null, false, items, columns, null, 0, false, true);
            // Width is 3 columns × 100 plus 2 gaps × 10 = 320; the height stays 50.
            Assert.Equal(new Size(320, 50), page.Size);

            // Two nested slots: three items make two pages, the second with its third item alone.
            var child = Plain("child", 100, 100, Color.Black);
            // A white 200×100 layout with two black 100×100 slots at x 0 and x 100.
            var layout = Plain("layout", 200, 100, Color.White, Slot("child", 0), Slot("child", 100));
            var labels = new List<Ts_LabelFormat> { layout, child };
            page = BuildLabelControls.BuildTemplate(ref index, ref size, ref total, ref count, null, false, items, layout, labels, 0, false, true);
            // Three items over two slots gives ceil(3 / 2) = 2 pages.
            Assert.Equal(2, count);
            // (50, 50) lies in the first slot and (150, 50) in the second; on page 0 both are
            // filled black.
            Assert.Equal((Color.Black.ToArgb(), Color.Black.ToArgb()), (page.GetPixel(50, 50).ToArgb(), page.GetPixel(150, 50).ToArgb()));
            // index 1 asks for the second page. Only item 3 is left, so the second slot shows the
            // layout's white background.
            index = 1;
            page = BuildLabelControls.BuildTemplate(ref index, ref size, ref total, ref count, null, false, items, layout, labels, 0, false, true);
            Assert.Equal((Color.Black.ToArgb(), Color.White.ToArgb()), (page.GetPixel(50, 50).ToArgb(), page.GetPixel(150, 50).ToArgb()));
        }

        [Fact]
        public void APosterTakesANestedItemsVariantByItsOwnPricesAndDrawsItsQrCodeCentredEachTime()
        {
            int size = 0, total = 0, count = 0;
            // The second item has no member price of its own (dj_hy is its retail price), so its
            // slot keeps the standard design, whatever the first item costs.
            var items = new List<Tb_Shopsp> { new Tb_Shopsp { dj_ls = 10, dj_hy = 10 }, new Tb_Shopsp { dj_ls = 20, dj_hy = 20 } };
            var member = Plain("member", 100, 100, Color.Black);
            member.XtId = "child";
            // The VIP variant of "child", linked by XtId, is drawn black so the slot shows which
            // design was chosen.
            member.Mode = (int)GoodsLabelSelfMode.VIP;
            var poster = Plain("poster", 200, 100, Color.White, Slot("child", 0), Slot("child", 100));
            var page = BuildLabelControls.BuildMaxTemplate(items, poster, new List<Ts_LabelFormat> { poster, Plain("child", 100, 100, Color.White), member }, 0, ref size, ref total, ref count);
            // The second slot at (150, 50) stays white, so the plain design was used for that
            // item.
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(150, 50).ToArgb());

            // The pages of a poster are drawn one after another from the same design.
            var qr = Plain("qr", 200, 100, Color.White, new Ts_LabelAttribute { LabelType = LTYPE.QRcode, X = 0, Y = 0, Width = 200, Height = 100 });
            var code = new List<Tb_Shopsp> { new Tb_Shopsp { qrcode = "https://example.com/sp1" } };
            // Both renders use the same design, and the counters the first render left.
            var first = BuildLabelControls.BuildMaxTemplate(code, qr, new List<Ts_LabelFormat> { qr }, 0, ref size, ref total, ref count);
            var again = BuildLabelControls.BuildMaxTemplate(code, qr, new List<Ts_LabelFormat> { qr }, 0, ref size, ref total, ref count);
            // The repeat render must match pixel for pixel, so the QR code sits in the same place
            // each time.
            Assert.True(Same(first, again));
            // The decoded text must equal the item's qrcode value.
            Assert.Equal("https://example.com/sp1", new ZXing.BarcodeReader().Decode(again)?.Text);
        }

        [Fact]
        public void TheBarcodeTheRendererDrawsIsReadBack()
        {
            // The edition is global, so it is saved here and restored in finally even when an
            // assertion fails.
            var edition = PUtil.TYPE;
            try
            {
                // The same tag is rendered under the LBL and ESL editions.
                foreach (var type in new[] { PTYPE.LBL, PTYPE.ESL })
                {
                    PUtil.TYPE = type;
                    int index = 0, size = 0, total = 0, count = 0;
                    var page = BuildLabelControls.BuildTemplate(ref index, ref size, ref total, ref count, null, false,
                        new List<Tb_Shopsp> { new Tb_Shopsp { mc = "矿泉水", barcode = "6901234567892", dj_ls = 2m } }, Label(), null, 0, false, true);
                    // The EAN-13 number must decode from the rendered bitmap, with TryHarder set
                    // on the reader.
                    Assert.Equal("6901234567892", new ZXing.BarcodeReader { Options = { TryHarder = true } }.Decode(page)?.Text);
                }
            }
            finally { PUtil.TYPE = edition; }
        }
    }
}
