// Stand-in of the cloud's pay service for paid templates (billing; a plain stand-in, not the real
// service): /PayService/CreateTemplatePayOrder, /PayService/QueryOrder and
// /PayService/GetTemplatePayPageList. It takes no money: an order it makes is kept unpaid
// ("NOTPAY") in pay_orders, and no route, setting or start of a program settles it. Only MarkPaid,
// which a test calls in-process, settles an order: the buyer then gets a free copy of the template
// in the list that holds it, and the order names that copy as id_template_new. The templates on
// sale are those of the stand-in's template lists whose price je_buy is above 0.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        /// <summary>The stand-in's template lists that can hold a template on sale: LCD and EPD price tags, posters.</summary>
        static readonly string[] TemplateTables = { "lcd_templates", "epd_templates", "pop_templates" };

        void RegisterPay()
        {
            Map("/PayService/CreateTemplatePayOrder", CreatePayOrder);
            Map("/PayService/QueryOrder", QueryPayOrder);
            Map("/PayService/GetTemplatePayPageList", PayOrderPage);
        }

        /// <summary>The list that holds a template and its row, when the template is on sale.</summary>
        (string Table, JObject Row) TemplateOnSale(string id)
        {
            foreach (var name in TemplateTables)
            {
                var row = Table(name).FirstOrDefault(t => $"{t["id"]}" == id);
                if (row != null && ((decimal?)row["je_buy"] ?? 0) > 0) return (name, row);
            }
            return (null, null);
        }

        Reply CreatePayOrder(Request r)
        {
            var template = TemplateOnSale(r["id_template_buy"]).Row;
            if (template == null) return Reply.Fail("模板不存在或无需购买");
            int.TryParse(r["method"], out var method);
            var id = Next().ToString();
            // What a phone would scan; nothing behind it takes a payment.
            var code_url = $"stubpay://{(method == 1 ? "wxpay" : "alipay")}/{id}";
            lock (gate)
            {
                Table("pay_orders").Add(new JObject
                {
                    ["id_bill"] = id,
                    ["dh"] = "TP" + DateTime.Now.ToString("yyyyMMdd") + id,
                    ["id_masteruser"] = r["id_masteruser"],
                    ["id_user"] = r["id_user"],
                    ["id_shop"] = r["id_shop"],
                    ["method"] = method,
                    ["code_url"] = code_url,
                    ["business_type"] = 1,
                    ["id_template_buy"] = template["id"],
                    ["mc"] = template["mc"],
                    ["pic_path"] = template["pic_path"],
                    ["size_template"] = template["size_template"],
                    ["je_pay"] = template["je_buy"],
                    ["trade_state"] = "NOTPAY",
                    ["flag_pay_state"] = 0,
                    ["id_template_new"] = "",
                    ["rq_create"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                });
                Save("pay_orders");
            }
            return Reply.Done(new { id_bill = id, code_url, method });
        }

        Reply QueryPayOrder(Request r)
        {
            var order = Table("pay_orders").FirstOrDefault(o => $"{o["id_bill"]}" == r["id_bill"] && $"{o["id_masteruser"]}" == r["id_masteruser"]);
            if (order == null) return Reply.Fail("未查询到支付订单！");
            var paid = $"{order["trade_state"]}" == "SUCCESS";
            return Reply.Done(new
            {
                trade_state = order["trade_state"],
                msg = paid ? "支付成功" : "未支付",
                business_type = order["business_type"],
                id_template_buy = order["id_template_buy"],
                id_template_new = order["id_template_new"],
            });
        }

        /// <summary>The buyer's paid orders, newest first, one page (page counts from 0); keyword: template name or order number.</summary>
        Reply PayOrderPage(Request r)
        {
            int.TryParse(r["page"], out var page);
            var size = int.TryParse(r["pageSize"], out var s) && s > 0 ? s : 10;
            var keyword = r["keyword"] ?? "";
            var rows = Table("pay_orders")
                .Where(o => $"{o["id_masteruser"]}" == r["id_masteruser"] && (int)o["flag_pay_state"] == 1 && ($"{o["mc"]}".Contains(keyword) || $"{o["dh"]}".Contains(keyword)))
                .OrderByDescending(o => (long)o["id_bill"]).ToList();
            return Reply.Done(new { Data = rows.Skip(page * size).Take(size), TotalCount = rows.Count, PageCount = (rows.Count + size - 1) / size });
        }

        /// <summary>
        /// Settles an order as paid. Only a test calls this, in-process; no route leads here. The buyer
        /// gets a free copy of the template bought, in the list that holds it. Returns the copy's id.
        /// </summary>
        public string MarkPaid(string id_bill)
        {
            lock (gate)
            {
                var order = Table("pay_orders").First(o => $"{o["id_bill"]}" == id_bill);
                if ($"{order["trade_state"]}" != "SUCCESS")
                {
                    var (table, template) = TemplateOnSale($"{order["id_template_buy"]}");
                    var copy = (JObject)template.DeepClone();
                    copy["id"] = Next().ToString();
                    copy["id_masteruser"] = order["id_masteruser"];
                    copy["je_buy"] = 0;
                    copy["id_copy"] = template["id"];
                    foreach (var key in new[] { "nlast_long", "nlast" })
                        if (copy[key] != null) copy[key] = Next();
                    copy["rq_edit"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    Table(table).Add(copy);
                    Save(table);
                    order["trade_state"] = "SUCCESS";
                    order["flag_pay_state"] = 1;
                    order["id_template_new"] = copy["id"];
                    Save("pay_orders");
                }
                return $"{order["id_template_new"]}";
            }
        }
    }
}
