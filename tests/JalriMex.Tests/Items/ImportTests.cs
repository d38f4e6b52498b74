using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace JalriMex.Tests.ItemLabels
{
    /// <summary>The tabs of FrmItemImport that bring items in from outside the shop's list.</summary>
    public class ImportTests
    {
        const BindingFlags Member = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Opens FrmItemImport on a tab as FrmItemManager does, lets act work on the page the tab
        /// shows, and gives the items that the window hands on.
        /// </summary>
        static List<Tb_Shopsp_Print> Import<T>(string tab, Action<T> act) where T : Control
        {
            BaseUtil.ini.SetValue(Global.Remember, "ITEMIMPORTTAB", tab);
            List<Tb_Shopsp_Print> items = null;
            Ui.Run(() =>
            {
                Ui.Confirm();
                using (var form = Shop.Resolve<FrmItemImport>())
                {
                    form.header.Visible = false;
                    // The item page has shown its list, whose columns read the price permissions
                    // (kept for every window) before 导入 opens this one.
                    typeof(FrmBase).GetProperty("HideColumns", Member).GetValue(form);
                    form.ValueChanged += (o, e) => items = o as List<Tb_Shopsp_Print>;
                    form.Show();
                    var container = Ui.Field<Panel>(form, "container");
                    Assert.True(Ui.Until(() => container.Controls.OfType<T>().Any()));
                    act(container.Controls.OfType<T>().Single());
                    Assert.True(Ui.Until(() => items != null));
                }
            });
            return items;
        }

        /// <summary>A click in the middle of a row's tick cell, where its box is (row -1: the header), as the user's.</summary>
        static void ClickTick(DataGridView grid, int row)
        {
            var cell = grid.GetCellDisplayRectangle(grid.Columns["check"].Index, row, false);
            foreach (var mouse in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                Ui.Call(grid, mouse, new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
        }

        /// <summary>
        /// The shop's 调价单 TJ0001 (红富士苹果, 矿泉水) and more after it, TJ0002 (香蕉) and on, on the
        /// 引用单据 tab (its first page of 10 shown).
        /// </summary>
        static List<Tb_Shopsp_Print> Bills(Shop shop, Action<FrmItemBill, DataGridView> act, int more = 1)
        {
            for (var n = 2; n <= 1 + more; n++)
            {
                var bill = (JObject)shop.Server.Table("bills").First(x => $"{x["id"]}" == "tj1" && $"{x["id_masteruser"]}" == "200").DeepClone();
                bill["id"] = $"tj{n}";
                bill["dh"] = $"TJ{n:0000}";
                bill["lines"] = new JArray(new JObject { ["id_sp"] = "sp2", ["count"] = 1 });
                shop.Server.Table("bills").Add(bill);
            }
            Shop.Resolve<IDataSyncBLL>().Get(new BackgroundWorker { WorkerReportsProgress = true }).Wait();
            // The header box starts clear, as at the program's start (FrmItemBill leaves it as another grid's tick-all set it).
            CheckBoxState.check = false;
            return Import<FrmItemBill>("2", page =>
            {
                var grid = Ui.Field<DataGridViewEx>(page, "UI03").dgv;
                Assert.True(Ui.Until(() => grid.RowCount == Math.Min(1 + more, 10)));
                act(page, grid);
            });
        }

        [Fact]
        public void SelectAllOnTheBillsTickHeaderImportsEveryBill()
        {
            using (var shop = new Shop(PTYPE.LBL, "lbl"))
            {
                var items = Bills(shop, (page, grid) =>
                {
                    ClickTick(grid, -1);
                    Ui.Call(page, "BtnConfirm_Click", null, EventArgs.Empty);
                });

                Assert.Equal(new[] { "矿泉水", "红富士苹果", "香蕉" }, items.Select(i => i.mc).OrderBy(m => m));
            }
        }

        [Fact]
        public void OneClickOnABillsBoxTicksItOnceOnScreenAndInTheSelection()
        {
            using (var shop = new Shop(PTYPE.LBL, "lbl"))
            {
                var items = Bills(shop, (page, grid) =>
                {
                    var row = grid.Rows.Cast<DataGridViewRow>().First(r => $"{r.Cells["dh"].Value}" == "TJ0002").Index;
                    ClickTick(grid, row);
                    Assert.Equal(true, grid.Rows[row].Cells["check"].EditedFormattedValue);
                    Ui.Call(page, "BtnConfirm_Click", null, EventArgs.Empty);
                });

                Assert.Equal("香蕉", Assert.Single(items).mc);
            }
        }

        [Fact]
        public void ASearchFromTheSecondPageOfBillsStartsAtTheFirstPage()
        {
            using (var shop = new Shop(PTYPE.LBL, "lbl"))
            {
                Bills(shop, (page, grid) =>
                {
                    var footer = Ui.Field<Label>(page, "UI0403");
                    Ui.Call(page, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.True(Ui.Until(() => footer.Text == "总数：11   2/2"), footer.Text);
                    Ui.Field<TextBoxEx>(page, "UI0208").Value = "TJ0001";
                    Ui.Call(page, "BtnSearch_Click", null, EventArgs.Empty);
                    Ui.Until(() => footer.Text.StartsWith("总数：1 "));
                    Assert.Equal("总数：1   1/1", footer.Text);
                    Assert.Equal(1, grid.Rows[0].Cells["xh"].Value);
                    Ui.Call(page, "BtnConfirm_Click", null, EventArgs.Empty);
                }, 10);
            }
        }

        [Fact]
        public void SelectAllOnTheNewItemsTickHeaderTakesEveryItemInTheRangePickedOnTheCalendar()
        {
            using (new Shop(PTYPE.CYVIBEX, "m1:vibex"))
            {
                var shown = 0;
                var items = Import<FrmItemData>("3", page =>
                {
                    var grid = Ui.Field<DataGridViewEx>(page, "UI03").dgv;
                    var picker = Ui.Field<DateTimePicker>(Ui.Field<DateTimeEx>(page, "UI0201"), "txtValue");
                    // X hands a click to a box that can take the focus (none to a disabled one); on its arrow it opens the calendar
                    Assert.True(Ui.Until(() => picker.Focus(), 10));
                    Ui.Call(picker, "WndProc", Message.Create(picker.Handle, 0x201, (IntPtr)1, (IntPtr)((picker.Height / 2 << 16) | (picker.Width - 8))));
                    // where a day is picked: the stand-in's items were made on 2024-05-01
                    Ui.Field<MonthCalendar>(picker, "month_calendar").SetDate(new DateTime(2024, 5, 1));
                    Ui.Call(page, "BtnSearch_Click", null, EventArgs.Empty);
                    Assert.True(Ui.Until(() => (shown = grid.RowCount) > 1));
                    ClickTick(grid, -1);
                    Assert.Equal($"已选 {shown}", Ui.Field<Label>(page, "lblSelect").Text);
                    Ui.Call(page, "BtnConfirm_Click", null, EventArgs.Empty);
                });

                Assert.Equal(shown, items.Count);
            }
        }

        [Fact]
        public void SelectAllOnTheTickHeaderTakesEveryItemShown()
        {
            using (new Shop(PTYPE.LBL, "lbl"))
            {
                Shop.Resolve<IDataSyncBLL>().Get(new BackgroundWorker { WorkerReportsProgress = true }).Wait();
                var shown = 0;
                var items = Import<FrmItemSelect>("1", page =>
                {
                    var grid = Ui.Field<DataGridViewEx>(page, "UI0301").dgv;
                    Assert.True(Ui.Until(() => Ui.Field<TreeView>(page, "treeView1").Nodes.Count > 0));
                    Ui.Call(page, "BtnSearch_Click", null, EventArgs.Empty);
                    Assert.True(Ui.Until(() => (shown = grid.RowCount) > 1));
                    // the user clicks the tick column's header, then 确定
                    ClickTick(grid, -1);
                    Ui.Call(page, "BtnConfirm_Click", null, EventArgs.Empty);
                });

                Assert.Equal(shown, items.Count);
            }
        }

        [Fact]
        public void AWorkbookFilledInFromTheExportedListIsImported()
        {
            using (new Shop(PTYPE.LBL, "lbl"))
            {
                // The list as 导出(E) writes it, then filled in by the user: a price changed, an item added.
                var rows = ReflectUtil.GetData(new List<Tb_Shopsp_Print> { new Tb_Shopsp_Print { barcode = "2000002000013", mc = "香蕉", dj_ls = 6.60m, dw = "kg", mc_czfs = "称重" } });
                rows[0]["零售价"] = 7.20m;
                var added = rows[0].ToDictionary(c => c.Key, c => (object)null);
                added["商品条码"] = "6909876543210";
                added["商品名称"] = "苏打饼干";
                added["零售价"] = 5.80m;
                added["单位"] = "袋";
                rows.Add(added);
                var file = Path.Combine(Path.GetTempPath(), "items-" + Guid.NewGuid().ToString("N") + ".xlsx");
                MiniExcelLibs.MiniExcel.SaveAs(file, rows);
                // Reopened as the last chosen file, its columns paired by name (no pairing saved).
                BaseUtil.ini.SetValue(Global.Remember, "EXCEL", file);
                File.Delete(DirUtil.ItemConfig.Replace('\\', Path.DirectorySeparatorChar));

                var items = Import<FrmItemExcel<Tb_Shopsp_Print>>("4", page =>
                {
                    var grid = Ui.Field<DataGridViewEx>(page, "dgv2");
                    Assert.True(Ui.Until(() => grid.dgv.RowCount == 2));
                    Ui.Call(page, "Import_Click", null, EventArgs.Empty);
                });
                BaseUtil.ini.SetValue(Global.Remember, "EXCEL", null);

                Assert.Equal(new[] { "香蕉 7.20", "苏打饼干 5.80" }, items.Select(i => $"{i.mc} {i.dj_ls:0.00}"));
                Assert.Equal("6909876543210", items[1].barcode);
                // A weighed item in a weight unit is printed as weighed.
                Assert.Equal(new[] { 1, 0 }, items.Select(i => i.flag_czfs ?? 0));
            }
        }

        [Fact]
        public void AnItemNewInTheBackOfficeTodayIsBroughtIn()
        {
            using (var shop = new Shop(PTYPE.LBL, "lbl"))
            {
                var item = (JObject)shop.Server.Table("tb_shopsp").First(x => $"{x["id_masteruser"]}" == "200").DeepClone();
                item["id"] = item["id_sp"] = item["id_kcsp"] = "sp6";
                item["mc"] = "气泡水";
                item["rq_create"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                item["nlast"] = 100;
                shop.Server.Table("tb_shopsp").Add(item);

                // 引入新品: the sync brings the item into the shop's database, the new items of today are taken from it.
                var items = Import<FrmItemNew>("3", page => Ui.Call(page, "BtnOK1_Click", null, EventArgs.Empty));

                Assert.Equal("气泡水", Assert.Single(items).mc);
            }
        }

        [Fact]
        public void APriceChangeBillOfTheRangeIsBroughtInAndARangeWithoutOneSaysNoData()
        {
            using (new Shop(PTYPE.LBL, "lbl"))
            {
                Shop.Resolve<IDataSyncBLL>().Get(new BackgroundWorker { WorkerReportsProgress = true }).Wait();
                // 引入改价商品: first a range before the stand-in's 改价单 GJ0001 (dated today), then one that holds it.
                var items = Import<FrmItemNew>("3", page =>
                {
                    var (from, to) = (Ui.Field<DateTimeEx>(page, "dateTimeEx3"), Ui.Field<DateTimeEx>(page, "dateTimeEx4"));
                    from.Value = to.Value = new DateTime(2024, 5, 1);
                    Ui.Call(page, "BtnOK2_Click", null, EventArgs.Empty);
                    Assert.True(Ui.Until(() => Ui.Said.Any()));
                    Assert.Equal("未查询到数据", Ui.Said.Single());
                    to.Value = DateTime.Today;
                    Ui.Call(page, "BtnOK2_Click", null, EventArgs.Empty);
                });

                Assert.Equal("香蕉", Assert.Single(items).mc);
            }
        }
    }
}
