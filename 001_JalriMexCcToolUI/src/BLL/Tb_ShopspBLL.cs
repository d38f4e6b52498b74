using Dapper;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;

namespace JalriMex.CcTool.BLL
{
    public class Tb_ShopspBLL : BaseBLL, ITb_ShopspBLL
    {
        public List<Tb_Shopsp> GetList(Hashtable ht)
        {
            return Query<Tb_Shopsp>("select * from tb_shopsp order by barcode;");
        }

        public BaseResult GetItemData(Hashtable ht)
        {
            int.TryParse($"{ht?["page"]}", out int page);
            int.TryParse($"{ht?["pageSize"]}", out int size);
            size = size <= 0 ? 50 : size;
            var list = Query<Tb_Shopsp>("select * from tb_shopsp where flag_czfs <> 0 order by barcode limit @size offset @skip;", new { size, skip = (long)page * size });
            return new BaseResult { Success = true, Data = list };
        }

        /// <summary>
        /// Goods are matched by barcode; those without one are left out. A new good's missing code,
        /// name and mnemonic are stored empty (the search reads them). A known good takes the new
        /// name, codes and scale fields (missing ones keep the old value); its prices change only when
        /// updatePrice is set, and then dj_ls_old keeps the retail price it had. New goods and goods
        /// whose name or prices changed wait for the label cloud. clear empties the list first.
        /// </summary>
        public void AddRang(List<Tb_Shopsp> list, bool updatePrice, bool clear)
        {
            using var conn = Open();
            conn.Open();
            using var tran = conn.BeginTransaction();
            if (clear)
            {
                conn.Execute("delete from tb_shopsp;", null, tran);
            }
            var old = conn.Query<Tb_Shopsp>("select * from tb_shopsp;", null, tran).GroupBy(t => t.barcode ?? "").ToDictionary(g => g.Key, g => g.First());
            foreach (var item in list.Where(t => !string.IsNullOrEmpty(t.barcode)))
            {
                if (!old.TryGetValue(item.barcode, out Tb_Shopsp model))
                {
                    item.id = string.IsNullOrEmpty(item.id) ? Guid.NewGuid().ToString() : item.id;
                    conn.Execute("insert into tb_shopsp (id, bm, barcode, mc, zjm, dj_ls, dj_tj, dj_yj, dj_hy, dj_ls_old, flag_czfs, plu, tare, spzh, rj) values (@id, coalesce(@bm, ''), @barcode, coalesce(@mc, ''), coalesce(@zjm, ''), @dj_ls, @dj_tj, @dj_yj, @dj_hy, @dj_ls_old, @flag_czfs, @plu, @tare, @spzh, @rj);", item, tran);
                    old[item.barcode] = item;
                    Queue(conn, tran, item.barcode);
                    continue;
                }
                conn.Execute("update tb_shopsp set bm = coalesce(@bm, bm), mc = coalesce(@mc, mc), zjm = coalesce(@zjm, zjm), flag_czfs = @flag_czfs, plu = coalesce(@plu, plu), tare = coalesce(@tare, tare), spzh = coalesce(@spzh, spzh), rj = coalesce(@rj, rj) where barcode = @barcode;", item, tran);
                bool price = updatePrice && (model.dj_ls != item.dj_ls || model.dj_tj != item.dj_tj || model.dj_yj != item.dj_yj || model.dj_hy != item.dj_hy);
                if (price)
                {
                    conn.Execute("update tb_shopsp set dj_ls_old = dj_ls, dj_ls = @dj_ls, dj_tj = @dj_tj, dj_yj = @dj_yj, dj_hy = @dj_hy where barcode = @barcode;", item, tran);
                }
                if (price || (item.mc != null && item.mc != model.mc))
                {
                    Queue(conn, tran, item.barcode);
                }
            }
            tran.Commit();
        }

        /// <summary>Puts a good in line for the label cloud.</summary>
        internal static void Queue(IDbConnection conn, IDbTransaction tran, string barcode)
        {
            conn.Execute("insert or replace into tb_esl_async (barcode, flag_state, rq_create) values (@barcode, 0, @rq);", new { barcode, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, tran);
        }

        public void BatchDelete(List<Tb_Shopsp> list)
        {
            if (list == null)
            {
                Execute("delete from tb_shopsp;");
                return;
            }
            Execute("delete from tb_shopsp where barcode = @barcode;", list.Select(t => new { t.barcode }).ToList());
        }

        /// <summary>
        /// A label needs a name and a retail price above 0; goods that have both wait for the label
        /// cloud, the others come back with the reason.
        /// </summary>
        public List<CyESLModel> AddESL(List<Tb_Shopsp> list)
        {
            var errors = new List<CyESLModel>();
            using var conn = Open();
            conn.Open();
            using var tran = conn.BeginTransaction();
            foreach (var item in list)
            {
                var model = new CyESLModel { barcode = item.barcode, bm = item.bm, mc = item.mc, dj_ls = item.dj_ls, dj_tj = item.dj_tj, dj_hy = item.dj_hy };
                model.msg = string.IsNullOrEmpty(item.mc) ? "商品名称为空" : item.dj_ls <= 0 ? "零售价为0" : null;
                if (model.msg != null)
                {
                    errors.Add(model);
                    continue;
                }
                Queue(conn, tran, item.barcode);
            }
            tran.Commit();
            return errors;
        }

        public void Download(string url, string path)
        {
            try
            {
                using WebClient client = new WebClient();
                client.DownloadFile(url, path);
            }
            catch (Exception ex)
            {
                Log.Error($"Download=>{url}=>{ex.Message}");
            }
        }

        /// <summary>
        /// Asks the device at ip (TCP 5001) for the goods it keeps and merges them into the local
        /// list with their prices.
        /// </summary>
        public BaseResult Async(string ip)
        {
            var br = new BaseResult();
            try
            {
                var res = JsonConvert.DeserializeObject<BaseResult>(NetworkCommunicator.SendTcp(ip, 5001, "{}"));
                var list = res?.Data == null ? null : JsonConvert.DeserializeObject<List<Tb_Shopsp>>(res.Data.ToString());
                if (list == null)
                {
                    br.Message.Add($"{ip}上捞失败：{res?.Message.FirstOrDefault()}");
                    return br;
                }
                foreach (var item in list)
                {
                    item.dj_tj = item.dj_tj <= 0 ? item.dj_ls : item.dj_tj;
                    item.dj_yj = item.dj_yj <= 0 ? item.dj_ls : item.dj_yj;
                }
                AddRang(list, true, false);
                br.Success = true;
                br.Message.Add($"{ip}上捞成功{list.Count}条");
            }
            catch (Exception ex)
            {
                br.Message.Add($"{ip}上捞失败：{ex.Message}");
            }
            return br;
        }
    }
}
