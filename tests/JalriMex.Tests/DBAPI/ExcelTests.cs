using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using MiniExcelLibs;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace JalriMex.Tests.DBAPI
{
    [Collection("Setting.ini")]
    public class ExcelTests
    {
        static readonly string[] Header = { "条码", "编码", "品名", "售价", "单位", "计量方式" };
        // the middle row has no name: it is skipped, and the rows after it are still read
        static readonly object[][] Rows = { new object[] { "6901", " A1 ", "苹果", 12.345, "kg", "" }, new object[] { "6900", "A0", "", 1.0, "kg", "" }, new object[] { "6902", " A2", "可乐", 3.0, "瓶", "1" } };

        // EXCELBLL reads .xlsx with MiniExcel and falls back to NPOI for .xls, through the column
        // mapping that FrmExcel saves (字段 ← 导入字段); prices are kept to hundredths, and the weighing
        // way comes from the FLAGCZFS codes, else from the unit.
        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xls")]
        public void Excel_reads_a_sheet_through_the_saved_column_mapping(string extension)
        {
            var file = Path.Combine(Dbapi.Dir, "items" + extension);
            if (extension == ".xlsx")
            {
                MiniExcel.SaveAs(file, Rows.Select(r => Header.Zip(r, (h, v) => new KeyValuePair<string, object>(h, v)).ToDictionary(p => p.Key, p => p.Value)), overwriteFile: true);
            }
            else
            {
                var book = new HSSFWorkbook();
                var sheet = book.CreateSheet();
                for (int i = 0; i < Header.Length; i++) sheet.CreateRow(0).CreateCell(i);
                var head = sheet.GetRow(0);
                for (int i = 0; i < Header.Length; i++) head.CreateCell(i).SetCellValue(Header[i]);
                for (int r = 0; r < Rows.Length; r++)
                {
                    var row = sheet.CreateRow(r + 1);
                    for (int i = 0; i < Header.Length; i++)
                    {
                        if (Rows[r][i] is double d) row.CreateCell(i).SetCellValue(d); else row.CreateCell(i).SetCellValue((string)Rows[r][i]);
                    }
                }
                using (var fs = File.Create(file)) book.Write(fs);
            }
            var mapping = new List<Ts_ExcelColumn>
            {
                new Ts_ExcelColumn { 序号 = 1, 列名 = "商品条码", 字段 = "barcode", 导入字段 = "条码" },
                new Ts_ExcelColumn { 序号 = 2, 列名 = "商品编码", 字段 = "bm", 导入字段 = "编码" },
                new Ts_ExcelColumn { 序号 = 3, 列名 = "商品名称", 字段 = "mc", 导入字段 = "品名" },
                new Ts_ExcelColumn { 序号 = 4, 列名 = "零售价", 字段 = "dj_ls", 导入字段 = "售价" },
                new Ts_ExcelColumn { 序号 = 5, 列名 = "单位", 字段 = "dw", 导入字段 = "单位" },
                new Ts_ExcelColumn { 序号 = 6, 列名 = "称重方式", 字段 = "mc_czfs", 导入字段 = "计量方式" },
                new Ts_ExcelColumn { 序号 = 7, 列名 = "备注", 字段 = "bz", 导入字段 = "" },
            };
            TextUtil.WriteToFile(Global.ItemConfig, JsonConvert.SerializeObject(ConvertUtil.ConvertToDataTable(mapping)), true);
            Dbapi.Settings(("CODE", "EXCEL"), ("DBTYPE", "EXCEL"), ("DATABASE", file), ("FLAGCZFS0", "0"), ("FLAGCZFS1", "2"), ("FLAGCZFS2", "1"));

            var items = Dbapi.Read("EXCEL");

            Assert.Equal(new[] { ("6901", "A1", "苹果", 12.35m, 1, "称重"), ("6902", "A2", "可乐", 3m, 2, "计件") },
                items.Where(i => !string.IsNullOrEmpty(i.mc)).Select(i => (i.barcode, i.bm, i.mc, i.dj_ls, i.flag_czfs, i.mc_czfs)));
        }

        // FrmMain's 导出模板 (BtnExport_Click) writes the template over the chosen file: nothing of a longer old file stays.
        [Fact]
        public void WriteByteToFile_leaves_no_tail_of_a_longer_file()
        {
            var file = Path.Combine(Dbapi.Dir, "export.xlsx");
            File.WriteAllBytes(file, new byte[100]);

            Assert.True(TextUtil.WriteByteToFile(new byte[] { 1, 2, 3 }, file));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));
        }
    }
}
