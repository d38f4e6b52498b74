// Stand-in of the servers that DBAPI (002) reads from: the catalogue download of ProductBLL.Refresh
// (a zip of the product list and interface scripts), the "商户易" (SHYJ) ExternalService API and the
// KM API (/api/ElectronicPriceTag/GetData). The SHYJ paths sit under /shyj so that they do not meet
// the main API's own /ExternalService paths; DBAPI reaches them through ini [PRODUCT] SERVER
// (http://127.0.0.1:PORT/shyj, http://127.0.0.1:PORT/km) and the catalogue host through http_proxy.
// Users, shops and items come from the state tables dbapi_shyj_users, dbapi_shyj_items,
// dbapi_km_branches and dbapi_km_items; the catalogue from the folder data/dbapi.
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        void RegisterDbapi()
        {
            // ProductBLL.Refresh: the address of the zip, then the zip of data/dbapi (Product.txt, *.sql).
            Map("/DBAPI/GetFileList", req => Reply.Done(new { Url = $"http://{req.Headers["Host"]}/DBAPI/rts.zip" }));
            Map("/DBAPI/rts.zip", req =>
            {
                var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "dbapi");
                var ms = new MemoryStream();
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    foreach (var f in Directory.GetFiles(dir))
                        using (var e = zip.CreateEntry(Path.GetFileName(f)).Open()) { var b = File.ReadAllBytes(f); e.Write(b, 0, b.Length); }
                return Reply.File(ms.ToArray(), "application/zip");
            });

            // SHYJ: log in with username (or "merchant:username") and the MD5 of the password.
            Map("/shyj/ExternalService/GetUserInfo", req =>
            {
                var user = Table("dbapi_shyj_users").FirstOrDefault(u => (string)u["username"] == req["username"]
                    && (string)u["merchant"] == (req["merchant"] ?? (string)u["merchant"])
                    && DbapiMd5((string)u["password"]) == req["password"]);
                if (user == null) return Reply.Fail("用户名或密码错误");
                return Reply.Done(new JObject { ["id_user"] = user["id_user"], ["id_gsjg"] = user["id_gsjg"], ["id_masteruser"] = user["id_masteruser"], ["shopList"] = user["shopList"] }, "登录成功");
            });
            // Items of the account and shop, paged by "page:N|pageSize:M|…" in query1.
            Map("/shyj/ExternalService/GetItemData", req =>
            {
                var user = Table("dbapi_shyj_users").FirstOrDefault(u => (string)u["id_user"] == req["id_user"] && (string)u["id_masteruser"] == req["id_masteruser"]);
                if (user == null) return Reply.Fail("未登录", 0);
                var query = (req["query1"] ?? "").Split('|').Select(p => p.Split(':')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
                int.TryParse(query.TryGetValue("page", out var pg) ? pg : "0", out var page);
                int.TryParse(query.TryGetValue("pageSize", out var ps) ? ps : "0", out var pageSize);
                var shop = query.TryGetValue("id_gsjg", out var g) && g != "" ? g : req["id_gsjg"];
                var items = Table("dbapi_shyj_items").Where(i => (string)i["id_masteruser"] == req["id_masteruser"] && (string)i["id_gsjg"] == shop);
                if (pageSize > 0) items = items.Skip(page * pageSize).Take(pageSize);
                return Reply.Done(new JObject { ["rList"] = new JArray(items) }, "获取成功");
            });
            Map("/shyj/ExternalService/GetCategoryData", req =>
            {
                var spfl = Table("dbapi_shyj_items").Where(i => (string)i["id_masteruser"] == req["id_masteruser"] && i["bm_spfl"] != null)
                    .Select(i => (string)i["bm_spfl"]).Distinct().Select(bm => new JObject { ["id"] = bm, ["bm"] = bm, ["mc"] = bm });
                return Reply.Done(new JObject { ["rList"] = new JArray(spfl) }, "获取成功");
            });

            // KM: JSON {BranchNo, GetMode, BreakPoint, TimeStamp, Sign}; Sign is the upper MD5 of the
            // sorted non-empty pairs joined by & with "&" + the branch's token appended.
            Map("/km/api/ElectronicPriceTag/GetData", req =>
            {
                var body = JObject.Parse(Encoding.UTF8.GetString(req.Body));
                var branch = Table("dbapi_km_branches").FirstOrDefault(b => (string)b["BranchNo"] == (string)body["BranchNo"]);
                if (branch == null) return Reply.Json(new { ReturnCode = "001", ReturnMessage = "门店不存在" });
                var pairs = body.Properties().Where(p => p.Name != "Sign" && (string)p.Value != "").OrderBy(p => p.Name, StringComparer.Ordinal).Select(p => $"{p.Name}={p.Value}");
                if (DbapiMd5(string.Join("&", pairs) + "&" + (string)branch["Token"]) != (string)body["Sign"])
                    return Reply.Json(new { ReturnCode = "002", ReturnMessage = "签名错误" });
                var items = Table("dbapi_km_items").Where(i => (string)i["BranchNo"] == (string)body["BranchNo"]);
                return Reply.Json(new JObject { ["ReturnCode"] = "000", ["ReturnMessage"] = "成功", ["BreakPoint"] = "0", ["DataList"] = new JArray(items) });
            });
        }

        static string DbapiMd5(string text) => BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");
    }
}
