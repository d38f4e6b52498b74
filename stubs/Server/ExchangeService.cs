// Stand-in of the back office's data exchange (not the real service): /ExchangeService/Get, the
// incremental pull of DataSyncBLL.Get. The program sends json_str = [{nlast, table}] and gets a
// DataSet {"table": [rows]}: for each table asked, the rows of the state table of that name
// (tb_shopsp.json, tb_spfl.json, …; seeded from data/) that belong to the account's id_masteruser
// and whose nlast is above the one asked for, so a round that finds nothing newer comes back empty
// and ends the program's recursion. Rows the stand-in changes (print counts) get a new nlast
// through Touch (PopService.cs), so the next pull brings them back.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        void RegisterExchange()
        {
            Map("/ExchangeService/Get", r =>
            {
                var data = new JObject();
                foreach (JObject asked in JArray.Parse(r["json_str"] ?? "[]"))
                {
                    long nlast = (long?)asked["nlast"] ?? 0;
                    data[$"{asked["table"]}"] = new JArray(Rows($"{asked["table"]}", r["id_masteruser"])
                        .Where(x => ((long?)x["nlast"] ?? 0) > nlast).OrderBy(x => (long?)x["nlast"]));
                }
                return Reply.Done(data);
            });
        }

        /// <summary>The rows of a state table that belong to a master account.</summary>
        public JObject[] Rows(string table, string id_masteruser)
        {
            lock (gate) return Table(table).Where(x => $"{x["id_masteruser"]}" == id_masteruser).ToArray();
        }
    }
}
