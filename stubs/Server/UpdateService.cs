// Stand-in for the update server (esb.axd/upgrade) that the main program's SysUpdateBLL and the
// updater AuxiliaryToolUpdate ask for a newer version. The versions it offers are the table
// "upgrade" of the store (state/upgrade.json, seeded from data/upgrade.json): one entry per
// version, {bm_soft, version, url, ...}; a url that starts with "/" is a stored file
// (state/files/NAME), served with HEAD and Range by the core.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        void RegisterUpdate()
        {
            // Form obj={AllowKey:'…',ID:'…',Soft:'[{bm_soft:\'NAME\',version:\'N\'}]'}; the reply holds the
            // newest version of that software as a JSON array in Message, State "Done"; the caller
            // compares the versions.
            Map("/esb.axd/upgrade", req =>
            {
                var soft = JArray.Parse((string)JObject.Parse(req["obj"])["Soft"]);
                var name = (string)soft[0]["bm_soft"];
                var newest = Table("upgrade").Where(v => (string)v["bm_soft"] == name).OrderByDescending(v => (long)v["version"]).FirstOrDefault();
                if (newest == null) return Reply.Fail("未找到软件 " + name);
                var offer = (JObject)newest.DeepClone();
                if (((string)offer["url"]).StartsWith("/")) offer["url"] = "http://" + req.Headers["Host"] + offer["url"];
                return Reply.Json(new { State = "Done", Message = JsonConvert.SerializeObject(new[] { offer }) });
            });
        }
    }
}
