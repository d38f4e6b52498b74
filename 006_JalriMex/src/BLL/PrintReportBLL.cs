/*
 * Lists, marks printed and soft-deletes stored print reports. GetList reads rq_b, rq_e and state
 * from the hashtable and queries undeleted reports. It filters them by creation time and state,
 * then adds a row number, state text and template name. Update sets flag_state on one report id,
 * and Delete sets flag_delete, which hides the report from GetList.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JalriMex.BLL
{
    public class PrintReportBLL : BaseBLL, IPrintReportBLL
    {
        public BaseResult GetList(Hashtable ht)
        {
            var msg = new BaseResult()
            {
                Success = false,
                Message = new List<string> { "查询失败" }
            };

            try
            {
                string rq_b = $"{ht["rq_b"]}";
                string rq_e = $"{ht["rq_e"]}";
                string state = $"{ht["state"]}";

                // The hashtable is reused as the query condition, so its filter values are read
                // first and then cleared.
                ht.Clear();
                ht.Add("flag_delete", 0);
                int i = 0;
                // Ordinal comparison works as an inclusive time range because reports store
                // rq_create as "yyyy-MM-dd HH:mm:ss", where text order equals time order. An empty
                // rq_e keeps nothing, since every non-empty rq_create sorts after it.
                var list = this.DAL.QueryList<PrintReport>(ht)
                    .Where(t => t.rq_create != null
                        && string.CompareOrdinal(t.rq_create, rq_b) >= 0
                        && string.CompareOrdinal(t.rq_create, rq_e) <= 0)
                    .OrderByDescending(t => t.rq_create).ToList();

                if (!string.IsNullOrEmpty(state))
                {
                    // A state that is not a number parses to 0 and so selects unprinted reports.
                    int.TryParse(state, out int flag_state);

                    list = list.Where(t => t.flag_state == flag_state).ToList();
                }

                List<Ts_LabelFormat> templates = null;
                var file = DirUtil.LabelTemplate;

                if (File.Exists(file))
                {
                    var ls = TextUtil.ReadToFile(file);
                    templates = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(ls);
                }

                // sort numbers rows from 1 in newest-first order. mc_template stays null when the
                // template file is missing or no template ID matches, compared case-insensitively.
                foreach (PrintReport item in list)
                {
                    i++;
                    item.sort = i.ToString();
                    item.state = item.flag_state == 1 ? "已打印" : "未打印";
                    item.mc_template = templates?.FirstOrDefault(t => t.ID.ToLower() == item.id_template.ToLower())?.Name;
                }

                msg.Data = list;
                msg.Success = true;

            }
            catch (Exception ex)
            {
                msg.Success = false;
                msg.Message.Clear();
                msg.Message.Add(ex.Message ?? "");

                Log.Info(msg.Message.FirstOrDefault());
            }

            return msg;
        }

        public BaseResult Update(Hashtable ht)
        {
            var msg = new BaseResult();
            try
            {
                // A missing id_print becomes an empty id, and the update still runs with it.
                string id_print = ht["id_print"]?.ToString() ?? "";

                var sql = "update tb_print_report set flag_state=1 where id=@id";
                this.DAL.Execute(sql, new { id = id_print });
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
                msg.Success = false;
                msg.Message.Clear();
                msg.Message.Add("更新失败");

                return msg;
            }

            msg.Success = true;
            return msg;
        }

        public BaseResult Delete(Hashtable ht)
        {
            var msg = new BaseResult();
            try
            {
                string id = ht["id"]?.ToString() ?? "";

                var sql = "update tb_print_report set flag_delete=1 where id=@id";
                this.DAL.Execute(sql, new { id });
            }

            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
                msg.Success = false;
                msg.Message.Clear();
                msg.Message.Add("删除失败");

                return msg;
            }
            msg.Success = true;
            msg.Message.Clear();
            msg.Message.Add("删除成功");
            return msg;
        }
    }
}
