// Stand-in of the cloud server's terminal and system calls at sign-in (not the real service): the
// retail terminals the program registers (/SystemService/LszdRegister, kept in terminals.json; a
// terminal whose flag_stop is set to 1 there is refused at the next sign-in through
// /SystemService/GetPosLszd), the server time (/SystemService/GetSystemtime) and the platform of an
// address (/Manager/IsPlatform: Data "1" when platform.json holds {"IsPlatform":"1"}); its root
// answers, as FrmHost checks an address by asking for it (other unmapped paths stay downloads of
// stored files).
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Web;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        void RegisterTerminal()
        {
            // The key "" is the root; every path ends with it, so the longer keys win and what is
            // left is a download, as Dispatch does.
            Map("/", r =>
            {
                var path = r.Path.TrimEnd('/');
                if (path == "") return Reply.Done(null, "JalriMex stand-in");
                var file = FilePath(Path.GetFileName(HttpUtility.UrlDecode(path)));
                return File.Exists(file) ? Reply.File(File.ReadAllBytes(file)) : Reply.NotFound();
            });
            Map("/SystemService/LszdRegister", r =>
            {
                var terminals = Table("terminals");
                var t = terminals.FirstOrDefault(x => $"{x["mac"]}" == r["mac"] && $"{x["id_shop"]}" == r["id_shop"]);
                if (t == null)
                {
                    var id = Next().ToString();
                    t = new JObject
                    {
                        ["id"] = id, ["discern_no"] = "T" + id, ["id_masteruser"] = r["id_masteruser"], ["id_shop"] = r["id_shop"],
                        ["mac"] = r["mac"], ["computer"] = r["computer"], ["os"] = r["os"], ["osversion"] = r["osversion"],
                        ["app_type"] = r["app_type"], ["flag_stop"] = 0,
                    };
                    lock (gate) terminals.Add(t);
                    Save("terminals");
                }
                return Reply.Done(new { id = t["id"], discern_no = t["discern_no"] });
            });
            Map("/SystemService/GetPosLszd", r =>
            {
                var t = Table("terminals").FirstOrDefault(x => $"{x["mac"]}" == r["mac"] && $"{x["id_shop"]}" == r["id_shop"]);
                if (t == null) return Reply.Fail("终端未注册");
                return Reply.Done(new { id = t["id"], flag_stop = (int?)t["flag_stop"] ?? 0 });
            });
            Map("/SystemService/GetSystemtime", r => Reply.Done(new { Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }));
            // Read by the program as a BaseResult {Success, Message[], Data}.
            Map("/Manager/IsPlatform", r => Reply.Json(new
            {
                Success = true,
                Message = new[] { "" },
                Data = $"{Table("platform").FirstOrDefault()?["IsPlatform"] ?? "0"}",
                Level = 0,
            }));
        }
    }
}
