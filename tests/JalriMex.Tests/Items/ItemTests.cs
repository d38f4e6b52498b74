/*
 * Tests the item lookups of the business layer for a signed-in shop. They cover searches by
 * keyword, category and ids, category lists, bill heads and bill lines for the LBL and CYVIBEX
 * editions, a label request sent and then marked printed, the item list saved to a workbook, and
 * how the store picked in FrmStores sets the prices that follow. Each signed-in test works inside
 * a using block on Shop. The LBL tests run the data sync and wait for it to finish before the
 * first lookup. Queries are built by Query and results are unwrapped by Items.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalriMex.Tests.ItemLabels
{
    public class ItemTests
    {
        /// <summary>
        /// The format fixes the time part, so whatever the current time, Today ends in 00:00:00 and
        /// Tonight in 23:59:59. Used as rq_b and rq_e, they span the whole current day, so bills
        /// made during the run fall inside.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd 00:00:00"), Tonight = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

        /// <summary>
        /// Casts Data to a sequence of Tb_Shopsp_Print and copies it into a list. A Data of another
        /// type makes the cast throw, and a null Data makes ToList throw.
        /// </summary>
        static List<Tb_Shopsp_Print> Items(BaseResult br) => ((IEnumerable<Tb_Shopsp_Print>)br.Data).ToList();

        static Hashtable Query(params (string, object)[] values)
        {
            // Paging is set first, so every query asks for page 0 with up to 50 rows unless the
            // caller passes page or pageSize itself.
            var ht = new Hashtable { { "page", "0" }, { "pageSize", "50" } };
            // Uses indexer assignment rather than Add, so a duplicate key overwrites instead of
            // throwing; for example, Query(("page", "1")) replaces the default page "0".
            foreach (var (key, value) in values) ht[key] = value;
            return ht;
        }

        [Fact]
        public void ItemsAreFoundFilteredAndTakenFromBills()
        {
            using (new Shop(PTYPE.LBL, "lbl"))
            {
                // Wait blocks until the sync task ends, so the lookups below run only after the
                // sync has completed.
                Shop.Resolve<IDataSyncBLL>().Get(new BackgroundWorker { WorkerReportsProgress = true }).Wait();
                var items = Shop.Resolve<ITb_ShopspBLL>();

                // Assert.Single fails on zero or on several matches, so the keyword 苹果 has to find
                // sp1 and nothing else.
                Assert.Equal("sp1", Assert.Single(Items(items.GetItemData(Query(("compoundquery", "苹果"))).Result)).id);
                // Categories are sorted by id before their names are compared, so the assertion
                // does not rely on the order the layer returns them in.
                Assert.Equal(new[] { "水果", "饮料" }, ((IEnumerable<Tb_Spfl>)items.GetCategoryData(null).Result.Data).OrderBy(f => f.id).Select(f => f.mc));
                // Ids are sorted for the same reason; category f2 holds three items.
                Assert.Equal(new[] { "sp3", "sp4", "sp5" }, Items(items.GetItemData(Query(("id_spfl", "f2"))).Result).Select(i => i.id).OrderBy(i => i));
                // The tree's root 全部 (id "0") holds every category.
                Assert.Equal(5, Items(items.GetItemData(Query(("id_spfl", "0"))).Result).Count);
                // The synced promotion prices the orange juice.
                Assert.Equal(8.8m, Items(items.GetItemData(Query(("compoundquery", "橙汁"))).Result).Single().dj_cx);

                // The day range is Today to Tonight, and the head query must return only bill
                // JH0001.
                var heads = (IEnumerable<Td_Bill_Head_Jhd>)items.GetBillQuery(Query(("bm_prog", "BTNJHD"), ("rq_b", Today), ("rq_e", Tonight), ("dh", ""))).Result.Data;
                Assert.Equal("JH0001", Assert.Single(heads).dh);
                // The line query takes the head's bill type, number and id together. Each line is
                // turned into "name count", so the order, the names and the quantities are all
                // checked, e.g. "矿泉水 2".
                var lines = Items(items.GetItemBill(new Hashtable { { "bill_type", "BTNJHD" }, { "dh", "JH0001" }, { "id_bill", "jh1" } }).Result);
                Assert.Equal(new[] { "矿泉水 2", "橙汁 3" }, lines.Select(l => l.mc + " " + l.count));
                Assert.All(lines, l => Assert.Equal("二号店", l.name_shop));

                // A discount-code bill counts its live codes: a deleted code, the last row read, neither counts nor hides the bill.
                var dal = Shop.Resolve<IDAL.IBaseDAL>();
                // Three codes on bill ZK0001: z1 printed and live, z2 unprinted and live, z3
                // printed but deleted.
                foreach (var (id, printed, deleted) in new[] { ("z1", 1, 0), ("z2", 0, 0), ("z3", 1, 1) })
                    dal.Execute($"insert into tb_promote_zkm (id_masteruser, id, id_bill, id_billmx, zkm, sort_id, day_b, day_e, time_b, time_e, rule_name, dh, bm_djlx, id_object, style, strategy, rq_create, flag_delete, flag_state, printcount) values ('200', '{id}', 'zk1', '{id}', '{id}', 0, '{Today}', '{Tonight}', '00:00', '23:59', '九折', 'ZK0001', 'zkm', 'sp1', 'zk', 'zk', '{Today}', {deleted}, 10, {printed})");
                var zkm = (IEnumerable<Td_Bill_Head_Zkm>)items.GetBillQuery(Query(("bm_prog", "BTNSPZKMCXD"), ("rq_b", Today), ("rq_e", Tonight), ("dh", ""))).Result.Data;
                // Traced: only z1 and z2 are live, so the bill totals 2, with z1 counted as
                // printed (1) and z2 as not printed (1). z3's print does not raise print_count.
                Assert.Equal(("ZK0001", 2, 1, 1), zkm.Select(b => (b.dh, b.totallist, b.not_print_count, b.print_count)).Single());
            }
        }

        [Fact]
        public void OnlineEditionsTakeItemsAndBillsFromTheBackOffice()
        {
            // No sync step here; the queries below still find items, categories and bills.
            using (new Shop(PTYPE.CYVIBEX, "m1:vibex"))
            {
                var items = Shop.Resolve<ITb_ShopspBLL>();

                // The keyword search also passes id_spfl "-1". The single match must carry its
                // barcode.
                Assert.Equal("6901234567892", Assert.Single(Items(items.GetItemData(Query(("compoundquery", "矿泉水"), ("id_spfl", "-1"))).Result)).barcode);
                Assert.Equal(2, ((IEnumerable<Tb_Spfl>)items.GetCategoryData(null).Result.Data).Count());
                // Data is formatted as text, which must contain the quoted code "I035"; the head
                // and line queries below use that code as bill_type.
                Assert.Contains("\"I035\"", $"{items.GetBillTitle(null).Result.Data}");
                var heads = (IEnumerable<Td_Bill_Head_Cyvibex>)items.GetBillQuery(Query(("bm_prog", "I035"), ("rq_b", Today), ("rq_e", Tonight))).Result.Data;
                Assert.Equal("IN0001", Assert.Single(heads).dh);
                // The lines come back in bill order: 矿泉水, then 橙汁.
                Assert.Equal(new[] { "矿泉水", "橙汁" }, Items(items.GetItemBill(new Hashtable { { "bill_type", "I035" }, { "dh", "IN0001" } }).Result).Select(i => i.mc));
                // GetNewItemData over a single fixed day under P001 returns five items.
                Assert.Equal(5, Items(items.GetNewItemData(Query(("bm_prog", "P001"), ("rq_b", "2024-05-01 00:00:00"), ("rq_e", "2024-05-01 23:59:59"))).Result).Count);
            }
        }

        [Fact]
        public void ALabelRequestReachesTheMasterShopAndIsMarkedPrinted()
        {
            using (var shop = new Shop(PTYPE.LBL, "lbl"))
            {
                Shop.Resolve<IDataSyncBLL>().Get(new BackgroundWorker { WorkerReportsProgress = true }).Wait();
                var items = Shop.Resolve<ITb_ShopspBLL>();
                // Several ids are given as one comma-separated string, here selecting sp3 and sp5.
                var chosen = Items(items.GetItemData(Query(("ids", "sp3,sp5"))).Result);
                Assert.True(items.PostRequest(new Hashtable { { "list", chosen } }).Result.Success);

                // state "0" limits the query to heads that are still open; the one request just
                // posted shows as 未打印.
                var heads = (IEnumerable<Td_Bill_Head_Sqd>)items.GetBillQuery(Query(("bm_prog", "BTNMDBQSQD"), ("state", "0"), ("id_gsjg", ""), ("rq_b", Today), ("rq_e", Tonight))).Result.Data;
                Assert.Equal("未打印", Assert.Single(heads).state);
                // The bill import takes the request's lines from the cache the query filled.
                var lines = ((List<Tb_Shopsp_Print>)CacheUtil.GetCache("MDBQSQD")).Where(l => l.dh == heads.Single().dh).ToList();
                Assert.Equal(new[] { "sp3", "sp5" }, lines.Select(l => l.id).OrderBy(i => i));

                // EditRequest is given the cached lines mapped back to Tb_Shopsp.
                Assert.True(items.EditRequest(new Hashtable { { "list", EntityUtil.Mapper<Tb_Shopsp, Tb_Shopsp_Print>(lines) } }).Result.Success);
                // After the edit, every label_requests row on the server has flag_print set to 1.
                Assert.All(shop.Server.Table("label_requests"), r => Assert.Equal(1, (int)r["flag_print"]));
                // The same state "0" query now returns nothing, so a printed request drops out of
                // the open list.
                Assert.Empty((IEnumerable<Td_Bill_Head_Sqd>)items.GetBillQuery(Query(("bm_prog", "BTNMDBQSQD"), ("state", "0"), ("id_gsjg", ""), ("rq_b", Today), ("rq_e", Tonight))).Result.Data);
            }
        }

        [Fact]
        public void TheItemListIsExportedToAWorkbook()
        {
            var list = new List<Tb_Shopsp_Print> { new Tb_Shopsp_Print { barcode = "6901234567892", mc = "矿泉水", dj_ls = 2.00m, dw = "瓶" } };
            // A GUID in "N" form makes the workbook name unique in the shared temp directory.
            var file = Path.Combine(Path.GetTempPath(), "items-" + Guid.NewGuid().ToString("N") + ".xlsx");

            // What 导出(E) writes once the file is chosen.
            MiniExcelLibs.MiniExcel.SaveAs(file, ReflectUtil.GetData<Tb_Shopsp_Print>(list), true, "Sheet1", MiniExcelLibs.ExcelType.UNKNOWN, null, true);

            // With useHeaderRow, each row's columns are keyed by their header text. That is why
            // the checks below read 商品名称, 商品条码 and 零售价 for mc, barcode and dj_ls.
            var row = (IDictionary<string, object>)MiniExcelLibs.MiniExcel.Query(file, useHeaderRow: true).Single();
            Assert.Equal("矿泉水", row["商品名称"]);
            // The barcode cell is compared as text and the price is converted, so the checks hold
            // whatever type each cell is read back as.
            Assert.Equal("6901234567892", $"{row["商品条码"]}");
            Assert.Equal(2m, Convert.ToDecimal(row["零售价"]));
        }

        [Fact]
        public void TheStorePickedIsTheShopOfWhatFollows()
        {
            using (new Shop(PTYPE.CYVIBEX, "m1:vibex"))
            {
                var shops = Shop.Resolve<ITb_ShopBLL>();
                var items = Shop.Resolve<ITb_ShopspBLL>();
                // The merchant's two stores; the branch prices the apple its own way.
                foreach (var (store, id, price) in new[] { ("五号店分店", "50011", 13.8m), ("五号店", "5001", 12.8m) })
                {
                    Ui.Run(() =>
                    {
                        using (var form = Shop.Resolve<FrmStores>())
                        {
                            form.Show();
                            var panel = Ui.Field<FlowLayoutPanel>(form, "flp");
                            // Both store buttons must be in panel flp before the click can pick
                            // one by its Value.
                            Assert.True(Ui.Until(() => panel.Controls.Count == 2));
                            // A click on the store, as the user picks it.
                            Ui.Call(panel.Controls.Cast<RadioBoxEx>().Single(r => r.Value == store), "Check_Click", null, EventArgs.Empty);
                            Ui.Call(form, "BtnConfirm_Click", null, EventArgs.Empty);
                        }
                    });

                    // Once confirmed, the chosen store id is both what GetShopId reports and what
                    // Setting.ini keeps under STORES. The login's shop name follows, and sp1's
                    // retail price becomes the store's own: 13.8 at 50011 and 12.8 at 5001. The
                    // branch is picked first, so switching back to the main store is also checked.
                    Assert.Equal(id, shops.GetShopId());
                    Assert.Equal(id, BaseUtil.ini.GetValue(Global.Remember, "STORES"));
                    Assert.Equal(store, LoginInfo.mc_shop);
                    Assert.Equal(price, Assert.Single(Items(items.GetItemData(Query(("ids", "sp1"))).Result)).dj_ls);
                }
            }
        }
    }
}
