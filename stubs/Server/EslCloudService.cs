// Stand-in of the two shelf-label clouds that CcTool (001, SendBLL and MQTTBLL) talks to. Not the
// real clouds: it keeps what is sent in the store's tables and answers from them.
// - BSJ label cloud (the tool names http://bsjesl.example/bsjapi/ and reaches it through http_proxy):
//   login (any account; answers the app's key pair and the MQTT broker of table bsj_mqtt, by default
//   127.0.0.1:1883, with the app's topic), shop, service, goods (kept in bsj_goods), scale/get and
//   scale/set (the scale list, kept in bsj_scale). Calls other than login need a known key pair.
// - Hanshow label cloud (reached at the DOMAIN setting): hanshow/goods, a JSON body
//   {customer, store, items}, kept in hanshow_goods.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        static string Md5(string s) => BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "").ToLower();

        /// <summary>Keeps row in table, replacing the row with the same values of the key fields.</summary>
        void Keep(string table, JObject row, params string[] keys)
        {
            var rows = Table(table);
            lock (rows)
            {
                rows.RemoveAll(r => keys.All(k => (string)r[k] == (string)row[k]));
                rows.Add(row);
                Save(table);
            }
        }

        bool KnownApp(Request r) => Table("bsj_account").Any(a => (string)a["appid"] == r["appid"] && (string)a["appsecret"] == r["appsecret"]);

        void RegisterEslCloud()
        {
            Map("/bsjapi/login", r =>
            {
                if (string.IsNullOrEmpty(r["usercode"]) || string.IsNullOrEmpty(r["password"])) return Reply.Fail("请输入账号和密码");
                var appid = "bsj" + Md5(r["usercode"]).Substring(0, 12);
                var account = new JObject { ["usercode"] = r["usercode"], ["appid"] = appid, ["appsecret"] = Md5(r["usercode"] + r["password"]) };
                Keep("bsj_account", account, "usercode");
                var mqtt = Table("bsj_mqtt").FirstOrDefault();
                return Reply.Done(new JObject
                {
                    ["appid"] = appid,
                    ["appsecret"] = account["appsecret"],
                    ["mqtthost"] = (string)mqtt?["host"] ?? "127.0.0.1",
                    ["mqttport"] = (int?)mqtt?["port"] ?? 1883,
                    ["topic"] = $"bsjesl/{appid}/price",
                }, "登录成功");
            });
            Map("/bsjapi/shop", r =>
            {
                if (!KnownApp(r)) return Reply.Fail("应用未授权");
                if (string.IsNullOrEmpty(r["storescode"])) return Reply.Fail("门店编码不能为空");
                Keep("bsj_shop", new JObject { ["appid"] = r["appid"], ["storescode"] = r["storescode"] }, "appid", "storescode");
                return Reply.Done(null, "门店验证成功");
            });
            Map("/bsjapi/service", r => KnownApp(r) ? Reply.Done(null, "可以开启本地价签服务") : Reply.Fail("应用未授权"));
            Map("/bsjapi/goods", r =>
            {
                if (!KnownApp(r)) return Reply.Fail("应用未授权");
                var goods = JArray.Parse(r["goods"] ?? "[]").Cast<JObject>().ToList();
                foreach (var g in goods)
                {
                    g["appid"] = r["appid"];
                    g["storescode"] = r["storescode"];
                    Keep("bsj_goods", g, "appid", "storescode", "barcode");
                }
                return Reply.Done(goods.Count, $"同步成功{goods.Count}条");
            });
            Map("/bsjapi/scale/get", r => KnownApp(r)
                ? Reply.Done(JArray.Parse((string)Table("bsj_scale").FirstOrDefault(s => (string)s["appid"] == r["appid"])?["data"] ?? "[]"))
                : Reply.Fail("应用未授权"));
            Map("/bsjapi/scale/set", r =>
            {
                if (!KnownApp(r)) return Reply.Fail("应用未授权");
                Keep("bsj_scale", new JObject { ["appid"] = r["appid"], ["data"] = r["data"] }, "appid");
                return Reply.Done(null, "上传成功");
            });
            Map("/hanshow/goods", r =>
            {
                var body = JObject.Parse(Encoding.UTF8.GetString(r.Body));
                if (string.IsNullOrEmpty((string)body["customer"]) || string.IsNullOrEmpty((string)body["store"])) return Reply.Fail("客户编码和门店编码不能为空");
                var items = (body["items"] as JArray ?? new JArray()).Cast<JObject>().ToList();
                foreach (var item in items)
                {
                    item["customer"] = body["customer"];
                    item["store"] = body["store"];
                    Keep("hanshow_goods", item, "customer", "store", "barcode");
                }
                return Reply.Done(items.Count, $"同步成功{items.Count}条");
            });
        }
    }
}
