// Stand-in of the back office's item, bill and label-request services (not the real service), all
// answered from the state tables of one master account (id_masteruser, or id_merchant for CHST):
// - items tb_shopsp, categories tb_spfl, suppliers tb_gys and shops tb_shop (the tables that
//   ExchangeService hands to the LBL edition's local database);
// - bills.json: a bill of a program ("prog": BTNTJD 调价单, BTNJHD 进货单, BTNPSRKD, BTNPFD,
//   BTNBQSQD, BTNSPGJ for LBL; I035/I036 for CYVIBEX and SHPOP; 2108 拣货单 and 1014 托盘 for
//   CHST) with its lines [{id_sp, count}]; a bill without a date is dated the day the stand-in
//   first serves it; bill_titles.json: the programs offered (type "sp": item imports);
// - the item queries of CYVIBEX and SHPOP answer the rows of the shop named (id_gsjg), when one is;
// - label_requests.json: what ShopspService/AddSpbqdy and LabelService/AddLabelSq post;
// - label_templates.json: templates of CHST (ExternalService/CustomQuery p_s_labeltemplate_query).
// Print counts posted back (LabelService/AddLabelPrintCount, ShopspService/EditSpbqdy,
// PromoteService/UpdateZkmPrintCount) change those rows.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        void RegisterItems()
        {
            // CYVIBEX / SHPOP: the back office is asked for everything.
            Map("/ExternalService/GetItemData", r =>
            {
                var q = r["proc_name"] == null ? null : Query1(r["query1"]);
                var items = ItemRows(r["id_masteruser"], q?["id_gsjg"] ?? r["id_gsjg"]).Where(x => q != null
                    ? InRange($"{x["rq_create"]}", q["rq_b_create"], q["rq_e_create"])
                    : (string.IsNullOrEmpty(r["ids"]) || r["ids"].Split(',').Contains($"{x["id"]}"))
                      && (string.IsNullOrEmpty(r["id_spfl"]) || r["id_spfl"] == "-1" || InCategory(x, r["id_spfl"]))
                      && Matches(x, r["compoundquery"]));
                return RList(items.Select(x => PrintRow(x)), q?["page"] ?? r["page"], q?["pageSize"] ?? r["pageSize"]);
            });
            Map("/ExternalService/GetCategoryData", r => Reply.Done(new { rList = Rows("tb_spfl", r["id_masteruser"]) }));
            Map("/ExternalService/GetBillTitle", r => Reply.Done(Rows("bill_titles", r["id_masteruser"])));
            Map("/ExternalService/GetImportQuery", r => RList(Bills(r["id_masteruser"], r["bm_prog"])
                .Where(b => InRange($"{b["rq"]}", r["rq_b"], r["rq_e"]) && (string.IsNullOrEmpty(r["dh"]) || $"{b["dh"]}" == r["dh"]))
                .Select(b => Head(b)), r["page"], r["pageSize"]));
            // A bill's lines; outstr is a warning to show, none here.
            Map("/ExternalService/GetImportBill", r => Reply.Done(new { rList = Lines(Bills(r["id_masteruser"], r["bm_prog"]).FirstOrDefault(b => $"{b["dh"]}" == r["dh"])), outstr = "" }));
            // New items of a date range (p_web_sp_label_import_fromsp).
            Map("/ExternalService/GeneralWebProcQuery", r =>
            {
                var q = Query1(r["query1"]);
                return RList(ItemRows(r["id_masteruser"], q["id_gsjg"]).Where(x => InRange($"{x["rq_create"]}", q["rq_b"], q["rq_e"]) && Matches(x, q["sp_info"]))
                    .Select(x => PrintRow(x)), q["page"], q["pageSize"]);
            });
            Map("/ExternalService/CustomQuery", CustomQuery);

            // LBL: bill heads and lines; the items themselves come through the exchange.
            Map("/BusinessService/GetSptjList", r =>
            {
                var heads = Bills(r["id_masteruser"], "BTNTJD").Where(b => InRange($"{b["rq"]}", r["start_rq"], r["end_rq"])).Select(b => Head(b)).ToList();
                return Reply.Done(new { Data = Page(heads, r["page"], r["pageSize"]), TotalCount = heads.Count });
            });
            Map("/BusinessService/ProcedureQuery", r =>
            {
                var json = JObject.Parse(r["json_param"] ?? "{}");
                var proc = $"{json["proc_name"]}";
                var param = $"{json["proc_param"]}".Split(',', '|');
                if (proc == "p_query_bill_detail")
                    return Reply.Done(Bills(r["id_masteruser"], "BTNBQSQD").Where(b => $"{b["id"]}" == param[1])
                        .SelectMany(b => b["lines"].Select((l, i) => new JObject { ["id"] = $"{b["id"]}_{i}", ["id_sp"] = l["id_sp"], ["sort_id"] = i, ["id_bill"] = b["id"] })));
                var prog = proc == "p_query_label_sq_head" ? "BTNBQSQD" : proc == "p_query_ps_rk_head" ? "BTNPSRKD" : param[0] == "XS020" ? "BTNPFD" : "BTNJHD";
                var dates = param.Where(p => DateTime.TryParse(p, out _)).ToArray();
                return Reply.Done(Bills(r["id_masteruser"], prog).Where(b => dates.Length < 2 || InRange($"{b["rq"]}", dates[0], dates[1])).Select(b => Head(b)));
            });
            foreach (var (path, prog) in new[] { ("/businessservice/getshopsptjlist", "BTNTJD"), ("/businessservice/getshopspjhlist", "BTNJHD"), ("/businessservice/getshopsppsrklist", "BTNPSRKD"), ("/businessservice/getxslistfordh", "BTNPFD") })
                Map(path, r => Reply.Done(Lines(Bills(r["id_masteruser"], prog).FirstOrDefault(b => $"{b["dh"]}" == r["dh"]))));
            Map("/shopspservice/getshopsplsdjflowlist", r =>
            {
                var lines = Bills(r["id_masteruser"], "BTNSPGJ").Where(b => InRange($"{b["rq"]}", r["startDate"], r["endDate"])).SelectMany(b => Lines(b)).ToList();
                return Reply.Done(new { Data = Page(lines, r["page"], r["pageSize"]), TotalCount = lines.Count });
            });
            // New (flag_lx 0) or changed items of a date range, by nlast.
            Map("/LabelService/GetShopspListByRq", r =>
            {
                long.TryParse(r["nlast"], out var nlast);
                return Reply.Done(ItemRows(r["id_masteruser"]).Where(x => ((long?)x["nlast"] ?? 0) > nlast
                    && InRange($"{(r["flag_lx"] == "1" ? x["rq_edit"] ?? x["rq_create"] : x["rq_create"])}", r["rq_b"], r["rq_e"])).OrderBy(x => (long?)x["nlast"]).Select(x => PrintRow(x)));
            });

            // Label print requests and print counts.
            Map("/ShopspService/AddSpbqdy", r =>
            {
                var dh = "SQ" + Next();
                foreach (JObject line in JArray.Parse(r["json_param"] ?? "[]"))
                {
                    line["id"] = Next().ToString();
                    line["dh"] = dh;
                    line["print_count"] = (int?)line["sl"] ?? 1;
                    Add("label_requests", line);
                }
                return Reply.Done(dh, "提交成功");
            });
            Map("/ShopspService/GetSpbqdy", r => Reply.Done(Rows("label_requests", r["id_masteruser"]).Where(x =>
                (r["flag_print"] != "0" && r["flag_print"] != "1" || $"{x["flag_print"]}" == r["flag_print"])
                && (string.IsNullOrEmpty(r["id_shop_print"]) || $"{x["id_shop"]}" == r["id_shop_print"])
                && InRange($"{x["rq"]}", r["rq_begin"], r["rq_end"]))));
            Map("/ShopspService/EditSpbqdy", r => Change("label_requests", r["id_masteruser"], "id", r["ids"], x => x["flag_print"] = 1));
            Map("/LabelService/AddLabelSq", r =>
            {
                var head = JObject.Parse(r["head_data"]);
                head["dh"] = "SQ" + Next();
                head["lines"] = JArray.Parse(r["body_data"] ?? "[]");
                Add("label_requests", head);
                return Reply.Done(head["dh"], "提交成功");
            });
            Map("/LabelService/AddLabelPrintCount", r => Change("bills", r["id_masteruser"], "id", r["ids"], x => x["print_count"] = ((int?)x["print_count"] ?? 0) + 1));
            Map("/PromoteService/UpdateZkmPrintCount", r =>
            {
                foreach (var zkm in JArray.Parse(Gunzip(r["json_param"]) ?? "[]"))
                    Change("tb_promote_zkm", r["id_masteruser"], "zkm", $"{zkm["zkm"]}", x => { x["printcount"] = ((int?)x["printcount"] ?? 0) + ((int?)zkm["printcount"] ?? 1); Touch(x); });
                return Reply.Done();
            });
        }

        /// <summary>CHST: one procedure with its query in query1 ("key:value|key:value").</summary>
        Reply CustomQuery(Request r)
        {
            var q = Query1(r["query1"]);
            var m = r["id_merchant"];
            IEnumerable<JObject> list = new JObject[0];
            if (r["proceName"] == "p_s_labeltemplate_query")
                list = Rows("label_templates", m).Select(t => new JObject { ["id"] = t["id"], ["label_mc"] = t["label_mc"], ["flag_delete"] = t["flag_delete"] ?? 0, ["label_data"] = Gzip($"{t["label_data"]}") });
            else if (q["querytype"] == "prog")
                list = Rows("bill_titles", m).Select(t => new JObject { ["name"] = t["mc"], ["id"] = t["bm"] });
            else if (q["querytype"] == "billhead")
                list = Bills(m, q["id_prog"]).Where(b => InRange($"{b["rq"]}", q["rq_b"], q["rq_e"]) && (string.IsNullOrEmpty(q["billno"]) || $"{b["dh"]}" == q["billno"]))
                    .Select(b => new JObject { ["id"] = b["id"], ["BillNo"] = b["dh"], ["rq_bill"] = b["rq"], ["name_store"] = ShopName(m, $"{b["id_shop"]}"), ["name_create"] = b["name_create"], ["remarks"] = b["bz"] });
            else if (q["querytype"] == "base")
                list = Bills(m, q["id_prog"]).Select(b => new JObject { ["id"] = b["id"], ["code"] = b["code"], ["name_ContainerType"] = b["name_ContainerType"], ["flag_state"] = b["flag_state"], ["rq_create"] = b["rq"] });
            else if (q["querytype"] == "billdetail" || r["proceName"] == "p_s_labelprint")
                list = Bills(m, q["id_prog"]).Where(b => $"{b["id"]}" == (q["id_bill"] ?? q["id_billlist"])).SelectMany(b => ChstLines(b));
            return Reply.Done(new { rList = new { List1 = list } });
        }

        /// <summary>The pick lines of a CHST bill, as the label printer reads them.</summary>
        IEnumerable<JObject> ChstLines(JObject bill)
        {
            var lines = bill["lines"].ToList();
            return lines.Select((l, i) =>
            {
                var sp = Item($"{bill["id_masteruser"]}", $"{l["id_sp"]}") ?? new JObject();
                return new JObject
                {
                    ["id"] = $"{bill["id"]}_{i}", ["id_bill"] = bill["id"], ["dh"] = bill["dh"], ["id_merchant"] = bill["id_masteruser"], ["Sortid"] = i + 1,
                    ["Qty"] = l["count"], ["PickQty"] = l["count"], ["barcode"] = sp["barcode"], ["GoodsCode"] = sp["bm"], ["GoodsName"] = sp["mc"],
                    ["GoodsVolume"] = sp["dj_ls"], ["unit"] = sp["dw"], ["size"] = sp["gg"], ["ShelfLife"] = sp["yxq"], ["remarks"] = sp["bz"],
                    ["name_GoodsClass"] = Rows("tb_spfl", $"{bill["id_masteruser"]}").FirstOrDefault(f => $"{f["id"]}" == $"{sp["id_spfl"]}")?["mc"],
                    ["name_area"] = bill["name_area"], ["name_customer"] = bill["name_customer"], ["rq_create"] = bill["rq"],
                    ["totalxh"] = $"{i + 1}/{lines.Count}", ["goodsxh"] = $"{l["count"]}/{l["count"]}", ["totalqty"] = lines.Sum(x => (int?)x["count"] ?? 0), ["goodssortid"] = i + 1,
                };
            });
        }

        #region rows
        IEnumerable<JObject> ItemRows(string m, string shop = null) => Rows("tb_shopsp", m).Where(x => (int?)x["flag_delete"] != 1 && (string.IsNullOrEmpty(shop) || $"{x["id_shop"]}" == shop));

        JObject Item(string m, string id_sp) => Rows("tb_shopsp", m).FirstOrDefault(x => $"{x["id_sp"]}" == id_sp || $"{x["id"]}" == id_sp);

        string ShopName(string m, string id) => $"{Rows("tb_shop", m).FirstOrDefault(s => $"{s["id"]}" == id)?["mc"]}";

        /// <summary>An item as the label printer reads it (Tb_Shopsp_Print), with its category, supplier and shop.</summary>
        JObject PrintRow(JObject sp)
        {
            var m = $"{sp["id_masteruser"]}";
            var row = (JObject)sp.DeepClone();
            var fl = Rows("tb_spfl", m).FirstOrDefault(f => $"{f["id"]}" == $"{sp["id_spfl"]}");
            var gys = Rows("tb_gys", m).FirstOrDefault(g => $"{g["id"]}" == $"{sp["id_gys"]}");
            var shop = Rows("tb_shop", m).FirstOrDefault(s => $"{s["id"]}" == $"{sp["id_shop"]}");
            row["bzq"] = $"{sp["yxq"]}";
            row["mc_spfl"] = fl?["mc"]; row["bm_spfl"] = fl?["bm"];
            row["mc_gys"] = gys?["mc"]; row["bm_gys"] = gys?["bm"];
            row["name_shop"] = shop?["mc"]; row["bm_shop"] = shop?["bm"];
            row["mc_czfs"] = (int?)sp["flag_czfs"] == 1 ? "称重" : (int?)sp["flag_czfs"] == 2 ? "计件" : "普通";
            return row;
        }

        /// <summary>The bills of a program; one without a date is dated now and kept so.</summary>
        JObject[] Bills(string m, string prog)
        {
            var bills = Rows("bills", m).Where(b => string.Equals($"{b["prog"]}", prog, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (bills.Any(b => b["rq"] == null))
            {
                lock (gate) foreach (var b in bills.Where(b => b["rq"] == null)) b["rq"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Save("bills");
            }
            return bills;
        }

        /// <summary>A bill head under the names the program's head models read.</summary>
        JObject Head(JObject bill)
        {
            var head = (JObject)bill.DeepClone();
            head.Remove("lines");
            var shop = ShopName($"{bill["id_masteruser"]}", $"{bill["id_shop"]}");
            head["mc_shop"] = head["shop_mc"] = head["mc_gsjg"] = shop;
            head["mc_zdr"] = head["mc_jbr"] = bill["name_create"];
            head["flag_cancel"] = 1;
            head["totallist"] = bill["lines"]?.Count() ?? 0;
            return head;
        }

        /// <summary>The lines of a bill as items, counted and tied to the bill.</summary>
        IEnumerable<JObject> Lines(JObject bill)
        {
            if (bill == null) return new JObject[0];
            return bill["lines"].Select(l => (l, sp: Item($"{bill["id_masteruser"]}", $"{l["id_sp"]}"))).Where(x => x.sp != null).Select((x, i) =>
            {
                var row = PrintRow(x.sp);
                row["count"] = row["print_count"] = x.l["count"];
                row["id_shop"] = bill["id_shop"];
                row["dh"] = bill["dh"];
                row["id_bill"] = bill["id"];
                row["row_num"] = i + 1;
                return row;
            }).ToList();
        }

        void Add(string table, JObject row)
        {
            lock (gate) Table(table).Add(row);
            Save(table);
        }

        /// <summary>Changes the rows of a master whose key is one of a comma list.</summary>
        Reply Change(string table, string m, string key, string values, Action<JObject> change)
        {
            var keys = (values ?? "").Split(',');
            lock (gate) foreach (var x in Table(table).Where(x => $"{x["id_masteruser"]}" == m && keys.Contains($"{x[key]}"))) change(x);
            Save(table);
            return Reply.Done();
        }
        #endregion

        #region queries
        /// <summary>"key:value|key:value" as a lookup (a missing key reads as null).</summary>
        static Query Query1(string text) => new Query((text ?? "").Split('|').Select(p => p.Split(new[] { ':' }, 2)).Where(p => p.Length == 2)
            .GroupBy(p => p[0], StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First()[1], StringComparer.OrdinalIgnoreCase));

        class Query
        {
            readonly Dictionary<string, string> values;
            public Query(Dictionary<string, string> values) => this.values = values;
            public string this[string key] => values.TryGetValue(key, out var v) ? v : null;
        }

        /// <summary>True when the item's category lies under the one asked for (its path, from the root "0", names it).</summary>
        bool InCategory(JObject x, string id_spfl) => Rows("tb_spfl", $"{x["id_masteruser"]}")
            .Any(f => $"{f["id"]}" == $"{x["id_spfl"]}" && $"{f["path"]}".Split(',').Contains(id_spfl));

        static bool Matches(JObject x, string text) => string.IsNullOrEmpty(text)
            || new[] { "mc", "barcode", "bm", "zjm" }.Any(f => $"{x[f]}".IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);

        /// <summary>True when the date lies between two bounds; a bound that is no date is no bound.</summary>
        static bool InRange(string date, string from, string to)
        {
            if (!DateTime.TryParse(date, out var d)) return string.IsNullOrEmpty(from) && string.IsNullOrEmpty(to);
            return (!DateTime.TryParse(from, out var b) || d >= b) && (!DateTime.TryParse(to, out var e) || d <= (e.TimeOfDay == TimeSpan.Zero ? e.AddDays(1) : e));
        }

        static List<JObject> Page(IEnumerable<JObject> rows, string page, string size)
        {
            int.TryParse(page, out var p);
            return int.TryParse(size, out var s) && s > 0 ? rows.Skip(p * s).Take(s).ToList() : rows.ToList();
        }

        /// <summary>{rList, outstr}: one page of rows and the count of all.</summary>
        static Reply RList(IEnumerable<JObject> rows, string page, string size)
        {
            var all = rows.ToList();
            return Reply.Done(new { rList = Page(all, page, size), outstr = $"{all.Count}" });
        }
        #endregion
    }
}
