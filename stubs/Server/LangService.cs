// Stand-in of the translation service (not the real service), reached at the address the program
// names (Global.UrlLang) through http_proxy: /LangService/PushCN keeps the Chinese texts the
// program has no translation for (i18n_terms.json, translate empty until someone fills it in);
// /LangService/DownloadI18n answers, gzip+base64, the translated terms whose nlast_long is above
// the nlast asked for.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        void RegisterLang()
        {
            Map("/LangService/PushCN", r =>
            {
                var terms = Table("i18n_terms");
                foreach (var zh in JArray.Parse(r["zh"] ?? "[]").Select(t => $"{t}"))
                    lock (gate) if (!terms.Any(t => $"{t["zh"]}" == zh)) terms.Add(new JObject { ["zh"] = zh, ["translate"] = "", ["lang_ext"] = "", ["nlast_long"] = Next() });
                Save("i18n_terms");
                return Reply.Done();
            });
            Map("/LangService/DownloadI18n", r =>
            {
                long.TryParse(r["nlast"], out var nlast);
                JObject[] terms;
                lock (gate) terms = Table("i18n_terms").Where(t => $"{t["translate"]}" != "" && ((long?)t["nlast_long"] ?? 0) > nlast).ToArray();
                return Reply.Done(Gzip(JsonConvert.SerializeObject(terms)));
            });
        }
    }
}
