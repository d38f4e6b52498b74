/*
 * Tests the local goods list of FrmGoodsManager. A text data source named in Setting.ini is merged
 * with the goods already in the local database, and a deletion survives the next merge. The
 * weighed goods are then exported with MiniExcel.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.UI;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace JalriMex.Tests.CcTool
{
    /// <summary>The local list of goods (FrmGoodsManager): merged from the data source through DBAPI, exported.</summary>
    [Collection("Setting.ini")]
    public class GoodsTests : IDisposable
    {
        public void Dispose() => Tool.Restore();

        [Fact]
        public void Goods_of_the_data_source_are_merged_into_the_local_list_once_and_exported()
        {
            Tool.Reset();
            var file = Path.Combine(Tool.Temp("source"), "dh.txt");
            // The two source lines are expected below as goods 21004 and 21005; the file is
            // written in GB2312.
            File.WriteAllText(file, "12345678921004A012800000000007##猪肉####\r\n12345678921005A006500000000007##鸡肉####\r\n", Encoding.GetEncoding("GB2312"));
            Tool.Ini.SetValue("PRODUCT", "CODE", "TEXT");
            Tool.Ini.SetValue("PRODUCT", "DBTYPE", "DH");
            Tool.Ini.SetValue("PRODUCT", "DATABASE", file);
            var goods = Tool.Resolve<ITb_ShopspBLL>();
            // A flag_czfs of 0 marks 6901 as not weighed, which keeps it out of the export below.
            goods.AddRang(new List<Tb_Shopsp> { Tool.Good("6901", "可乐", 3m, flag_czfs: 0) }, true, false);
            Ui.Run(() =>
            {
                using var frm = Tool.Resolve<FrmGoodsManager>();
                // Reading Handle creates the form's window handle without showing the form.
                _ = frm.Handle;
                List<Tb_Shopsp> GetList() => (List<Tb_Shopsp>)Ui.Call(frm, "GetList");

                var list = GetList();

                Assert.Equal(new[] { "21004", "21005", "6901" }, list.Select(t => t.barcode));
                var pork = list[0];
                // The source price fills dj_ls, dj_tj and dj_yj alike.
                Assert.Equal(("猪肉", 12.8m, 12.8m, 12.8m), (pork.mc, pork.dj_ls, pork.dj_tj, pork.dj_yj));
                Assert.Equal("6901", Tool.Ini.GetValue("PRODUCT", "BMS"));
                // A removed good stays removed while the source file is unchanged.
                goods.BatchDelete(new List<Tb_Shopsp> { pork });
                Assert.DoesNotContain(GetList(), t => t.barcode == "21004");

                // The export as BtnExport_Click writes it: the weighed goods, by column caption.
                var xlsx = Path.Combine(Tool.Temp("export"), "goods.xlsx");
                // Of 21004, 21005 and 6901, 21004 was deleted and 6901 has flag_czfs 0. That
                // leaves only 21005 in the sheet, under the captions ReflectUtil.GetData gives the
                // columns.
                MiniExcel.SaveAs(xlsx, JalriMex.CcTool.Utility.ReflectUtil.GetData(GetList().Where(t => t.flag_czfs != 0).ToList()), true, "Sheet1", ExcelType.UNKNOWN, null, true);
                var row = Assert.Single(MiniExcel.Query(xlsx, useHeaderRow: true).Cast<IDictionary<string, object>>());
                Assert.Equal(("鸡肉", "21005"), ((string)row["商品名称"], (string)row["商品条码"]));
            });
        }
    }
}
