/*
 * Pulls data from remote services into the local SQLite database and into JSON files under
 * DirUtil, and picks endpoints and data shapes by Product.Type and PUtil.TYPE. Table data is
 * staged first. AddRange writes rows into a <table>_tmp copy, then Add replaces the matching rows
 * of the real table from that copy and drops it. Get runs GetInit, which does a full first load
 * through a middle database file and a web service while tb_pay is empty. Get then asks the
 * exchange service for rows newer than each table's highest nlast, and repeats until nothing new
 * comes back. The other public methods each fetch one catalogue and write it to a file, and most
 * catch exceptions into the returned BaseResult. SyncResources fills the tb_resourcedownload
 * queue, and DownloadResources later works through it with progress reports.
 */
using JalriMex.LabelBuild.Utility;
using System.Collections.Generic;
using JalriMex.LabelBuild.Model;
using System;
using System.Linq;
using System.Text;
using JalriMex.IBLL;
using System.ComponentModel;
using System.Data;
using JalriMex.LabelBuild.Model.Enums;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Windows.Utility;
using System.IO;
using JalriMex.DAL;
using System.Data.SQLite;

namespace JalriMex.BLL
{
    /// <summary>
    /// 数据同步
    /// </summary>
    public class DataSyncBLL : BaseBLL, IDataSyncBLL
    {
        /// <summary>
        /// 数据交换数据到本地临时库
        /// </summary>
        public async Task<BaseResult> Get(BackgroundWorker bw)
        {
            // The result starts as success, so each early return below reports success with
            // nothing done.
            BaseResult br = new BaseResult() { Success = true };
            // When Global.IsDll is set, no table exchange happens at all.
            if (Global.IsDll) return br;
            // Only the LBL and CYPOP program types take part in table exchange; every other type
            // returns success at once.
            if (PUtil.TYPE != PTYPE.LBL && PUtil.TYPE != PTYPE.CYPOP) return br;

            // GetInit returns at once when tb_pay already has rows; otherwise it performs the full
            // initial load. The incremental request below runs after it in both cases.
            br = await GetInit(bw);
            // Each configuration row names a local table, its display name (table_mc) and the
            // source table and join condition (im_from, im_filter) that Add uses to merge staged
            // rows.
            var receives = GetEdiConfig();

            foreach (var b in receives)
            {
                long _nlast;
                // The highest nlast already stored in a table is the watermark sent to the server.
                // An empty table yields null, which becomes "", fails TryParse and leaves 0, so
                // all rows of that table are requested.
                long.TryParse(this.DAL.Get(@"select max(nlast) from " + b.table_name + ";")?.ToString() ?? "", out _nlast);
                b.nlast = _nlast;
            }

            // One entry per configured table pairs the table name with its watermark. A table
            // whose highest nlast is 1200 is sent with 1200, so only rows changed after that come
            // back.
            List<DataTables> tables = new List<DataTables>();
            foreach (var b in receives)
            {
                tables.Add(new DataTables() { nlast = b.nlast, table = b.table_name });
            }
            string json_str = JsonConvert.SerializeObject(tables, "", false, false);
            var parameters = new Dictionary<string, string>();
            parameters.Add("id_masteruser", id_masteruser);
            parameters.Add("id_shop", id_shop);
            parameters.Add("json_str", json_str);
            // On success, Data is read as a JSON DataSet with one DataTable per table, named like
            // the local table.
            br = await DoPost(ApiUrl.ExchangeService_Get, parameters, true, false);
            if (br.Success)
            {
                DataSet ds = JsonConvert.DeserializeObject<DataSet>(br.Data.ToString());
                // The count of tables that came back with rows. Zero ends the sync, and this is
                // also where the repeated calls further down stop.
                int nonEmptyTables = ds.Tables.Cast<DataTable>().Where(t => t.Rows.Count > 0).Select(t => t.TableName).Count();
                if (nonEmptyTables <= 0) return br;
                foreach (DataTable dt in ds.Tables)
                {
                    // The configuration row for the returned table is matched by name, ignoring
                    // case, for example "TB_GOODS" against "tb_goods".
                    var current = receives.FirstOrDefault(t => t.table_name.ToUpper() == dt.TableName.ToUpper());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Namespace carries the display name into AddRange, which reads it back
                        // for its progress messages.
                        dt.Namespace = current?.table_mc;
                        // With tmp set to true, AddRange stages the rows into <table>_tmp and
                        // returns -1 after rolling back on any error. Then the loop stops, later
                        // tables are left unmerged, and the message names the failing table.
                        if (AddRange(dt, true, bw) < 0)
                        {
                            br.Success = false;
                            br.Message.Clear();
                            br.Message.Add("导入临时表失败[" + dt.TableName + "]");
                            return br;
                        }
                        // Merges the staged rows into the real table and drops the staging table.
                        // Because of this, the next max(nlast) query sees the new watermark.
                        Add(dt.TableName, current.im_from, current.im_filter, current.table_mc, bw);
                    }
                }
                // After each merged batch, Get calls itself to fetch the next batch against the
                // raised watermarks. This continues until a response has no rows or the request
                // fails. The inner call's result is not used; this level returns its own br.
                // GetInit runs again on each call and returns at once once tb_pay has rows.
                await Get(bw);
            }
            return br;
        }

        /// <summary>
        /// 标签模板
        /// </summary>
        public async Task<BaseResult> SyncLabelTemplates(BackgroundWorker bw)
        {
            // Each product branch below assigns br from its request. If no branch applies, the
            // method reports success without touching any file.
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                // Collects the templates from one or more sources before they are serialised to
                // DirUtil.LabelTemplate. The ESL branch does not use this list and stores its
                // templates in tb_esl_template instead.
                List<Ts_LabelFormat> list = new List<Ts_LabelFormat>();
                if (Product.Type == PCLASS.ESL)
                {
                    // Convert.ToInt64 handles the null case here and keeps the full nlast_long
                    // range.
                    long nlast = Convert.ToInt64(this.DAL.Get(@"select nlast_long from tb_esl_template order by nlast_long desc limit 1;") ?? "0");
                    // An empty table gives watermark 0. The table is then cleared and the request
                    // is sent with nlast 1.
                    if (nlast == 0)
                    {
                        nlast = 1;
                        this.DAL.Execute(@"delete from tb_esl_template;");
                    }

                    var parameter = new Dictionary<string, string>();
                    parameter.Add("id_masteruser", id_masteruser);
                    parameter.Add("id_shop", id_shop);
                    parameter.Add("page", "0");
                    // Page 0 with a page size of 99999 fetches every template newer than the
                    // watermark in a single response.
                    parameter.Add("pageSize", "99999");
                    parameter.Add("nlast", nlast + "");
                    br = await DoPost(ApiUrl.TemplateService_GetPageList, parameter, usegzip: true);
                    if (br.Success)
                    {
                        // The response Data is a PageData whose own Data holds the template list
                        // as JSON.
                        PageData pd = JsonConvert.DeserializeObject<PageData>(br.Data?.ToString() ?? "");
                        List<Tb_ESL_Template> templates = JsonConvert.DeserializeObject<List<Tb_ESL_Template>>(pd.Data?.ToString() ?? "");
                        // With no new templates the table is left as it is and success is
                        // returned.
                        if (templates == null || !templates.Any()) { return br; }
                        DataTable dt = templates.ToDataTable();
                        string table_name = "tb_esl_template";
                        string table_name_tmp = table_name + "_tmp";
                        dt.TableName = table_name;
                        // Stages the rows into tb_esl_template_tmp. Passing null for the worker
                        // means no progress is reported.
                        AddRange(dt, true, null);
                        // Merges by id: a stored template with the same id is deleted and replaced
                        // by the new row, then the staging table is dropped.
                        Add(table_name, table_name_tmp, table_name + ".id=" + table_name_tmp + ".id", table_name, null);
                        // Removes templates flagged as deleted, but keeps the single row with the
                        // highest nlast_long even if it is flagged. This stops the next call's
                        // watermark from falling back.
                        this.DAL.Execute(@"delete from tb_esl_template where flag_delete = 1 and id not in ( select id from tb_esl_template order by nlast_long desc limit 1 )");
                    }
                }
                else
                {
                    // The CHST type reads templates through a stored-procedure query. It returns
                    // after this block whatever the product class is, so the LBL and POP branches
                    // below never run for it.
                    if (PUtil.TYPE == PTYPE.CHST)
                    {
                        var parameter = new Dictionary<string, string>();
                        parameter.Add("id_merchant", id_masteruser);
                        parameter.Add("id_user", id_user);
                        parameter.Add("query1", "id_store:" + id_shop);
                        parameter.Add("proceName", "p_s_labeltemplate_query");
                        br = await DoPost(ApiUrl.ExternalService_CustomQuery, parameter, usegzip: true);
                        if (br.Success && br.Data != null)
                        {
                            // List1 of the procedure result holds the template rows, and each
                            // row's label_data is a gzip-compressed JSON string of one
                            // Ts_LabelFormat.
                            ProcResult<Ts_LabelTemplate> obj = JsonConvert.DeserializeObject<ProcResult<Ts_LabelTemplate>>(br.Data.ToString());
                            List<Ts_LabelFormat> labelFormats = new List<Ts_LabelFormat>();
                            if (obj.rList.List1 is null) { return br; }
                            foreach (var item in obj.rList.List1)
                            {
                                // Templates flagged as deleted are skipped, and so are rows whose
                                // decompressed JSON deserialises to null.
                                if (item.flag_delete == 1) continue;
                                string json_param = ZipUtil.GZipDecompressString(item.label_data);
                                Ts_LabelFormat labelFormat = JsonConvert.DeserializeObject<Ts_LabelFormat>(json_param);
                                if (labelFormat is not null) { labelFormats.Add(labelFormat); }
                            }
                            foreach (var item in labelFormats)
                            {
                                // Stamping the merchant id makes DownloadResources treat these templates as the
                                // user's own when it prioritises resource downloads.
                                item.IdMasterUser = id_masteruser;
                            }
                            var res = labelFormats.ToList();
                            list.AddRange(res);
                            // The file is rewritten only when the new serialised list differs from
                            // what is already on disk.
                            string json = JsonConvert.SerializeObject(list, "", false, false);
                            string str = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                            if (json != str)
                            {
                                TextUtil.WriteToFile(DirUtil.LabelTemplate, json);
                            }
                        }
                        return br;
                    }

                    // For the LBL class the same relative LabelService_List path is queried twice:
                    // once as given and once prefixed with domain_esl. Results from both are
                    // appended to list.
                    if (Product.Type == PCLASS.LBL)
                    {
                        List<string> list_url = new List<string>();
                        string url = ApiUrl.LabelService_List;
                        list_url.Add(url);
                        list_url.Add(domain_esl + url);
                        // Records whether at least one host answered with data. This decides below
                        // whether the file may be rewritten.
                        bool anyHostOk = false;
                        foreach (var item_url in list_url)
                        {
                            var dic = new Dictionary<string, string>
                            {
                            { "id_shop", id_shop },
                            { "id_masteruser", id_masteruser }
                            };
                            // The signature covers only id_shop and id_masteruser. The paging
                            // fields and the sign itself are added afterwards and are not part of
                            // it.
                            var sign = SignUtil.SignRequest(dic, Global.SignKey);
                            dic.Add("pageIndex", "0");
                            dic.Add("pageSize", "1000");
                            dic.Add("sign", sign);
                            // br is overwritten on each pass, so the method returns the second
                            // host's result even when the first host succeeded.
                            br = await DoPost(item_url, dic, false);
                            if (br.Success && br.Data != null)
                            {
                                List<Ts_LabelFormat> labelFormats = new List<Ts_LabelFormat>();
                                List<Ts_LabelTemplate> labelTemplates = JsonConvert.DeserializeObject<List<Ts_LabelTemplate>>(br.Data.ToString());
                                anyHostOk = true;
                                // When the queryselfshop setting under Global.Remember is "1",
                                // only templates whose id_shop is the current shop are kept.
                                string temp_queryselfshop =
                                    BaseUtil.ini.GetValue(Global.Remember, "queryselfshop");
                                if (temp_queryselfshop == "1")
                                {
                                    labelTemplates = labelTemplates.Where(a => a.id_shop == id_shop).ToList();
                                }
                                foreach (var item in labelTemplates)
                                {
                                    Ts_LabelFormat labelFormat = JsonConvert.DeserializeObject<Ts_LabelFormat>(item.label_data);
                                    if (labelFormat is not null) { labelFormats.Add(labelFormat); }
                                }
                                foreach (var item in labelFormats)
                                {
                                    // Templates from the domain_esl host get IdMasterUser "0", and
                                    // the rest get the merchant id. DownloadResources compares
                                    // IdMasterUser with LoginInfo_POP.id_masteruser to choose
                                    // which templates' resources it fetches first.
                                    if (item_url.Contains(domain_esl)) { item.IdMasterUser = "0"; }
                                    else { item.IdMasterUser = id_masteruser; }
                                }
                                var res = labelFormats.ToList();
                                list.AddRange(res);
                            }
                        }
                        // If every host fails, the file is left as it was.
                        string json = JsonConvert.SerializeObject(list, "", false, false);
                        string str = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                        // Both conditions must hold: some host answered, and the content changed.
                        // A failed round therefore never empties an existing template file.
                        if (anyHostOk && json != str)
                        {
                            TextUtil.WriteToFile(DirUtil.LabelTemplate, json);
                        }
                    }
                    else if (Product.Type == PCLASS.POP)
                    {
                        // 传入参数
                        var parameter = new Dictionary<string, string>();
                        // 版本=>时间
                        parameter.Add("nlast", "0");
                        // 业务处理
                        br = await DoPostPop(ApiUrl.POP_TemplateService_GetNlastData, parameter, usegzip: true, unzipPopData: true);
                        // 成功处理
                        if (br.Success)
                        {
                            // For POP the request sends nlast "0", so the full template list comes
                            // back each time and replaces the file completely.
                            List<Tb_LabelTemplate> templates = JsonConvert.DeserializeObject<List<Tb_LabelTemplate>>(br.Data?.ToString() ?? "");
                            foreach (var item in templates)
                            {
                                // Deleted templates are skipped. Each remaining template's
                                // content_template JSON becomes a Ts_LabelFormat, and the server
                                // row supplies its id, owner, category ids, price and language.
                                if (item.flag_delete == 1) continue;
                                Ts_LabelFormat model = JsonConvert.DeserializeObject<Ts_LabelFormat>(item.content_template);
                                model.ID = item.id;
                                model.IdMasterUser = item.id_masteruser;
                                // Xh briefly holds the edit date as text. The next loop normalises
                                // it to a form that sorts by time.
                                model.Xh = item.rq_edit.ToString() ?? "";
                                model.Id_Usefl_Root = item.id_usefl_root;
                                model.Id_Usefl = item.id_usefl;
                                model.Je_Buy = item.je_buy.Digit(2);
                                model.Language = item.language;
                                list.Add(model);
                            }
                            foreach (var item in list)
                            {
                                // Each date becomes "yyyy-MM-dd HH:mm:ss", so comparing strings
                                // matches time order. A value TryParse cannot read becomes
                                // DateTime.MinValue, "0001-01-01 00:00:00", and sorts last.
                                DateTime.TryParse(item.Xh, out DateTime _xh);
                                item.Xh = _xh.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            //新店开业
                            var list1 = list.Where(t => t.Name.Contains("新店开业")).OrderByDescending(t => t.Xh);
                            var list2 = list.Except(list1).OrderByDescending(t => t.Xh);
                            // Union keeps all of list1 in its order, followed by list2.
                            list = list1.Union(list2).ToList();
                            string json = JsonConvert.SerializeObject(list, "", false, false);
                            // Unlike the other branches, the POP branch writes the file on every
                            // successful response, changed or not.
                            TextUtil.WriteToFile(DirUtil.LabelTemplate, json);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from deserialisation or file writing, ends the sync
                // with success false and only the exception message.
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 标签分类
        /// </summary>
        public async Task<BaseResult> SyncLabelCategories(BackgroundWorker bw)
        {
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                // The ESL category tree comes from the server already nested. It only needs
                // filtering and the extra "全部" ("All") entries.
                if (Product.Type == PCLASS.ESL)
                {
                    var parameter = new Dictionary<string, string>();
                    parameter.Add("id_masteruser", id_masteruser);
                    parameter.Add("id_user", id_user);
                    br = await DoPost(ApiUrl.TemplateService_GetTemplateUseFLTree, parameter, usegzip: true);
                    if (br.Success && br.Data != null)
                    {
                        List<Ts_LabelCategory> list = JsonConvert.DeserializeObject<List<Ts_LabelCategory>>(br.Data.ToString());
                        // The category with this one fixed id is removed from the top level before
                        // the tree is saved.
                        list = list.Where(t => t.id != "2306076100000045").ToList();
                        foreach (var item in list)
                        {
                            // Each top-level category that has children gets an extra first child
                            // named "全部" with an empty id and no children. Categories without
                            // children get none.
                            if (item.node != null && item.node.Count > 0)
                            {
                                item.node.Insert(0, new Ts_LabelCategory
                                {
                                    mc = "全部",
                                    id = "",
                                    node = new List<Ts_LabelCategory>()
                                });
                            }
                        }
                        // The tree is written only on a successful response that has data.
                        // Otherwise the previous category file stays.
                        TextUtil.WriteToFile(DirUtil.LabelCategory, JsonConvert.SerializeObject(list, "", false, false));
                    }
                }
                else if (Product.Type == PCLASS.POP)
                {
                    // 传入参数
                    var parameter = new Dictionary<string, string>();
                    // 传入Mac
                    parameter.Add("mac", mac);
                    // 业务处理
                    br = await DoPostPop(ApiUrl.POP_TemplateService_GetTemplateUseFLTree, parameter, usegzip: true, unzipPopData: true);
                    // 成功处理
                    if (br.Success && br.Data != null)
                    {
                        List<Ts_LabelCategory> list = JsonConvert.DeserializeObject<List<Ts_LabelCategory>>(br.Data.ToString());
                        // The flat POP list keeps only entries that are neither deleted nor
                        // stopped, ordered by sort_id. That order is kept within each parent when
                        // children are attached below.
                        list = list.Where(t => t.flag_delete != 1 && t.flag_stop != 1).OrderBy(t => t.sort_id).ToList();
                        // Entries with id_father "0" are the roots. Every other entry is treated
                        // as a child.
                        var list1 = list.Where(t => t.id_father == "0").ToList();
                        var list2 = list.Except(list1).ToList();
                        foreach (var item in list2)
                        {
                            // A child is attached only when its parent is a root, so the written
                            // tree has two levels. Children of children, or of dropped parents,
                            // are left out.
                            var model = list1.FirstOrDefault(t => t.id == item.id_father);
                            if (model is not null)
                            {
                                // A root's child list is created on its first child, starting with
                                // a "全部" entry. With root A (id "5") and children B and C whose
                                // id_father is "5", A.node becomes [全部, B, C].
                                if (model.node is null)
                                {
                                    model.node = new List<Ts_LabelCategory>();
                                    model.node.Insert(0, new Ts_LabelCategory
                                    {
                                        mc = "全部",
                                        id = "",
                                        node = new List<Ts_LabelCategory>()
                                    });
                                }
                                model.node.Add(item);
                            }
                        }
                        // A root-level "全部" entry is put first too, so the written list begins
                        // with an "All" choice before the real roots.
                        list1.Insert(0, new Ts_LabelCategory
                        {
                            mc = "全部",
                            id = "",
                            node = new List<Ts_LabelCategory>()
                        });
                        TextUtil.WriteToFile(DirUtil.LabelCategory, JsonConvert.SerializeObject(list1, "", false, false));
                    }
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 半墨屏尺寸
        /// </summary>
        public async Task<BaseResult> SyncEpdSizes(BackgroundWorker bw)
        {
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                // EPD screens read their sizes from the EPD template service. LCD screens use a
                // different endpoint below, and other products write nothing.
                if (Product.Type == PCLASS.ESL && EditionConfig.STYPE == ESLTYPE.EPD)
                {
                    var parameter = new Dictionary<string, string>();
                    parameter.Add("id_masteruser", id_masteruser);
                    parameter.Add("id_user", id_user);
                    br = await DoPost(ApiUrl.EpdTemplateService_GetEslEpdSize, parameter, usegzip: true);
                    if (br.Success && br.Data != null)
                    {
                        List<Tb_Esl_Type_Epd> list = JsonConvert.DeserializeObject<List<Tb_Esl_Type_Epd>>(br.Data.ToString());
                        TextUtil.WriteToFile(DirUtil.ScreenSize, JsonConvert.SerializeObject(list, "", false, false));
                    }
                    else
                    {
                        // If the request fails or returns no data, this fixed list of four sizes
                        // with their pixel widths and heights replaces the file, so the size
                        // picker always has entries after this call.
                        var list = new List<Tb_Esl_Type_Epd> {
                            new Tb_Esl_Type_Epd { size="2.13", mc="2.13", width=250, height=128 },
                            new Tb_Esl_Type_Epd { size="2.66", mc="2.66", width=296, height=152 },
                            new Tb_Esl_Type_Epd { size="2.9", mc="2.9", width=296, height=128 },
                            new Tb_Esl_Type_Epd { size="4.2", mc="4.2", width=400, height=300 },
                        };
                        TextUtil.WriteToFile(DirUtil.ScreenSize, JsonConvert.SerializeObject(list, "", false, false));
                    }
                }
                else if (Product.Type == PCLASS.ESL && EditionConfig.STYPE == ESLTYPE.LCD)
                {
                    var parameter = new Dictionary<string, string>();
                    parameter.Add("id_masteruser", id_masteruser);
                    parameter.Add("id_user", id_user);
                    br = await DoPost(ApiUrl.TemplateService_GetEslType, parameter, usegzip: true);
                    if (br.Success && br.Data != null)
                    {
                        // The LCD list comes from the ESL type service and has the same
                        // Tb_Esl_Type_Epd shape as the EPD sizes.
                        List<Tb_Esl_Type_Epd> list = JsonConvert.DeserializeObject<List<Tb_Esl_Type_Epd>>(br.Data.ToString());
                        TextUtil.WriteToFile(DirUtil.ScreenSize, JsonConvert.SerializeObject(list, "", false, false));
                    }
                    else
                    {
                        // LCD fallback: the 10.1 entry sets no width or height, so those keep the
                        // type's default values. The two 15.6 entries differ only in orientation.
                        var list = new List<Tb_Esl_Type_Epd> {
                            new Tb_Esl_Type_Epd { size="10.1", mc="10.1" },
                            new Tb_Esl_Type_Epd { size="15.6", mc="15.6 竖屏", width=1080, height=1920 },
                            new Tb_Esl_Type_Epd { size="15.6", mc="15.6 横屏", width=1920, height=1080 }
                        };
                        TextUtil.WriteToFile(DirUtil.ScreenSize, JsonConvert.SerializeObject(list, "", false, false));
                    }
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 半墨屏颜色
        /// </summary>
        public async Task<BaseResult> SyncEpdColors(BackgroundWorker bw)
        {
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                // Colour options are fetched only for EPD screens.
                if (Product.Type == PCLASS.ESL && EditionConfig.STYPE == ESLTYPE.EPD)
                {
                    var parameter = new Dictionary<string, string>();
                    parameter.Add("id_masteruser", id_masteruser);
                    parameter.Add("id_user", id_user);
                    br = await DoPost(ApiUrl.EpdTemplateService_GetEslEpdColor, parameter, usegzip: true);
                    if (br.Success && br.Data != null)
                    {
                        List<Tb_Esl_Type_Epd> list = JsonConvert.DeserializeObject<List<Tb_Esl_Type_Epd>>(br.Data.ToString());
                        TextUtil.WriteToFile(DirUtil.EslColor, JsonConvert.SerializeObject(list, "", false, false));
                    }
                    else
                    {
                        // If the request fails, three fixed colour counts (2, 3 and 4 colours) are
                        // written instead.
                        var list = new List<Tb_Esl_Type_Epd> {
                            new Tb_Esl_Type_Epd { color="2", mc="2色" },
                            new Tb_Esl_Type_Epd { color="3", mc="3色" },
                            new Tb_Esl_Type_Epd { color="4", mc="4色" }
                        };
                        TextUtil.WriteToFile(DirUtil.EslColor, JsonConvert.SerializeObject(list, "", false, false));
                    }
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 自助标签纸
        /// </summary>
        public async Task<BaseResult> SyncLabelPapers(BackgroundWorker bw)
        {
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                // Label papers exist only for the LBL type; other types return success and write
                // nothing.
                if (PUtil.TYPE != PTYPE.LBL) { return br; }
                List<Tb_Label_Paper> list = new List<Tb_Label_Paper>();
                var parameter = new Dictionary<string, string>();
                parameter.Add("id_masteruser", id_masteruser);
                // The signature is computed over id_masteruser alone, before the sign field itself
                // is added.
                string signs = SignUtil.SignRequest(parameter, Global.SignKey);
                parameter.Add("sign", signs);
                // The paper list always comes from the domain_esl host.
                br = await DoPost(domain_esl + ApiUrl.LabelService_GetPaper, parameter, false, true);
                if (br.Success)
                {
                    list = JsonConvert.DeserializeObject<List<Tb_Label_Paper>>(br.Data.ToString());
                    string json = JsonConvert.SerializeObject(list, "", false, false);
                    // The paper catalogue file is written before any download, so it lists papers
                    // whose files may still be missing.
                    TextUtil.WriteToFile(DirUtil.LabelPaper, json);
                    List<Tb_Label_Paper> download_list = new List<Tb_Label_Paper>();
                    int download_count = 0;
                    // Only papers with a file path and an Id that IsPlainFileName accepts are
                    // considered. This way PaperDir plus Id names a file directly inside PaperDir.
                    // Papers whose file already exists are not downloaded again.
                    foreach (var item in list.Where(t => string.IsNullOrEmpty(t.File_path) == false && IsPlainFileName(t.Id)))
                    {
                        string fileName = DirUtil.PaperDir + item.Id;
                        if (!File.Exists(fileName))
                        {
                            download_list.Add(item);
                        }
                    }
                    // The total is clamped to 1 so the percentage below never divides by zero.
                    int download_total = download_list.Count < 1 ? 1 : download_list.Count;
                    foreach (var item in download_list)
                    {
                        string fileName = DirUtil.PaperDir + item.Id;
                        // Whatever existing path FileUtil.GetFile returns for the id is deleted
                        // before the new download.
                        string ext = FileUtil.GetFile(item.Id);
                        if (!string.IsNullOrEmpty(ext) && File.Exists(ext))
                        {
                            File.Delete(ext);
                        }
                        // The percentage is reported before each download. For the third of eight
                        // files it is 2 / 8 * 100 = 25.
                        var download_progress = ((decimal)download_count / (decimal)download_total * 100).Digit(2);
                        bw?.ReportProgress((int)download_progress, string.Format("正在下载[{0}]{1}%", item.Mc, download_progress));
                        // The download result is not checked here. The counter moves on whether or
                        // not the file arrived.
                        await DoDownload(item.File_path, fileName);
                        download_count++;
                    }
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 商品主图
        /// </summary>
        public async Task<BaseResult> SyncResources(BackgroundWorker bw)
        {
            // Syncs the image resource catalogue, writes it to the LabelResource file, and queues
            // each entry that has a path in tb_resourcedownload for DownloadResources. When bw is null, it also
            // downloads missing files inline.
            BaseResult br = new BaseResult() { Success = true };
            // Both branches end the same way: they write the list to LabelResource, replace the
            // download queue, and delete local files whose md5 changed.
            try
            {
                if (Product.Type == PCLASS.ESL)
                {
                    var list = new List<Tb_Resource>();
                    // The highest stored nlast is the watermark, read as an int. With an empty
                    // table it is 0, the table is cleared and the request starts from 1.
                    int nlast = Convert.ToInt32(this.DAL.Get(@"select nlast from tb_resource order by nlast desc limit 1;") ?? "0");
                    if (nlast == 0)
                    {
                        nlast = 1;
                        this.DAL.Execute(@"delete from tb_resource;");
                    }
                    var parameter = new Dictionary<string, string>();
                    parameter.Add("id_masteruser", id_masteruser);
                    parameter.Add("from", "pos");
                    // The watermark and a page size of 10000 ask for all changed resources in one
                    // page.
                    parameter.Add("pageSize", "10000");
                    parameter.Add("nlast", nlast + "");
                    br = await DoPost(ApiUrl.ResourceService_GetPageList, parameter, usegzip: true);
                    // db_list is read before the merge, so the md5 comparison below compares the
                    // old rows with the merged ones.
                    var db_list = this.DAL.QueryList<Tb_Resource>();
                    if (br.Success)
                    {
                        PageData pd = JsonConvert.DeserializeObject<PageData>(br.Data?.ToString() ?? "");
                        // Resources are parsed with a LongConverter in the serializer settings,
                        // unlike the other lists in this class.
                        Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
                        settings.Converters.Add(new LongConverter());
                        List<Tb_Resource> resList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Tb_Resource>>(pd.Data?.ToString() ?? "", settings);
                        DataTable dt = resList.ToDataTable();
                        string table_name = "tb_resource";
                        string table_name_tmp = table_name + "_tmp";
                        dt.TableName = table_name;
                        // Stages the new rows into tb_resource_tmp, then merges them by id, so
                        // changed resources replace their old rows.
                        AddRange(dt, true, null);
                        Add(table_name, table_name_tmp, table_name + ".id=" + table_name_tmp + ".id", table_name, null);
                    }
                    // list is read after the merge, so it contains the new rows.
                    list = this.DAL.QueryList<Tb_Resource>().OrderByDescending(t => t.rq_edit).Where(t => t.resource_type == "image").ToList();
                    // An empty placeholder entry with blank id, name and md5 is put first in the
                    // written list. It has no resource_path, so it never enters the download
                    // queue, and its empty id fails IsPlainFileName.
                    list.Insert(0, new Tb_Resource
                    {
                        id = "",
                        mc = "",
                        file_md5 = ""
                    });
                    TextUtil.WriteToFile(DirUtil.LabelResource, JsonConvert.SerializeObject(list, "", false, false));
                    // Only entries with a resource_path are queued, copied field by field into
                    // Tb_ResourceDownload.
                    List<Tb_ResourceDownload> resList1 = EntityUtil.Mapper<Tb_ResourceDownload>(list).Where(t => !string.IsNullOrEmpty(t.resource_path)).ToList();
                    // Each queued row is deleted before the batch insert of 500 rows per chunk, so
                    // queuing an id that is already present replaces it rather than adding a
                    // second row.
                    Action<IDbConnection, IDbTransaction> action = (conn, tran) =>
                    {
                        foreach (var item in resList1)
                        {
                            conn.Delete<Tb_ResourceDownload>(item, tran);
                        }
                        conn.BatchInsert<Tb_ResourceDownload>(resList1, 500, tran);
                    };
                    this.DAL.ExecTransaction(action);
                    foreach (var item in list)
                    {
                        // Each resource is looked up in the rows stored before this sync. When
                        // both md5 values are non-empty and differ, for example "a1" then "b2",
                        // the local file is deleted so it is fetched again. An empty old md5
                        // leaves the file in place.
                        Tb_Resource? dbModel = db_list?.FirstOrDefault(t => t is not null && t.id == item.id);
                        if (dbModel is not null)
                        {
                            if (dbModel.file_md5 != item.file_md5 && !string.IsNullOrEmpty(dbModel.file_md5) && !string.IsNullOrEmpty(item.file_md5))
                            {
                                string ext = DirUtil.ResourceDir + dbModel.id;
                                // The stored id must pass IsPlainFileName before it is used as a
                                // file name for deletion.
                                if (!string.IsNullOrEmpty(ext) && IsPlainFileName(dbModel.id) && File.Exists(ext))
                                {
                                    try
                                    {
                                        // A file that cannot be deleted is left in place without
                                        // failing the sync.
                                        File.Delete(ext);
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        string fileName = DirUtil.ResourceDir + item.id;
                        // Inline downloads happen only when no progress worker is given. With a
                        // worker, DownloadResources handles the downloads and reports progress.
                        if (bw == null && string.IsNullOrEmpty(item.id) == false && IsPlainFileName(item.id) && string.IsNullOrEmpty(item.resource_path) == false && !File.Exists(fileName))
                        {
                            // A failed inline download is ignored. The entry stays queued in
                            // tb_resourcedownload for DownloadResources.
                            try { await DoDownload(item.resource_path, fileName); } catch (Exception) { }
                        }
                    }
                }
                else if (Product.Type == PCLASS.POP)
                {
                    var list = new List<Tb_Resource>();
                    // POP keeps its resource list only in the LabelResource file. The highest
                    // nlast in that file is the watermark, and when the file deserialises to null
                    // the watermark is 0 and every resource is requested.
                    var db_list = JsonConvert.DeserializeObject<List<Tb_Resource>>(TextUtil.ReadToFile(DirUtil.LabelResource));
                    long nlast = db_list?.Max(t => t.nlast) ?? 0;
                    if (db_list == null) db_list = new List<Tb_Resource>();
                    // db_list stays as read from the file for the md5 comparison below, while list
                    // is built from it and receives the merged changes.
                    list = EntityUtil.Mapper<Tb_Resource>(db_list);
                    // 传入参数
                    var parameter = new Dictionary<string, string>();
                    // 版本号
                    parameter.Add("nlast", nlast.ToString());
                    // 业务处理
                    br = await DoPostPop(ApiUrl.POP_ResourceService_GetNlastData, parameter, usegzip: true, unzipPopData: true);
                    // 成功处理
                    if (br.Success)
                    {
                        List<Tb_Resource> resList = JsonConvert.DeserializeObject<List<Tb_Resource>>(br.Data?.ToString() ?? "");
                        if (resList.Any())
                        {
                            // Entries with ids present in the response are removed and the
                            // response entries are appended, so each id appears once with its
                            // newest data.
                            list = list.Where(t => !resList.Any(z => z.id == t.id)).ToList();
                            list.AddRange(resList);
                        }
                    }
                    // The placeholder written by the last run has no resource_type, so this filter
                    // drops it. That leaves exactly one placeholder after the insert below.
                    list = list.OrderByDescending(t => t.rq_edit).Where(t => t.resource_type == "image").ToList();
                    list.Insert(0, new Tb_Resource
                    {
                        id = "",
                        mc = "",
                        file_md5 = ""
                    });
                    TextUtil.WriteToFile(DirUtil.LabelResource, JsonConvert.SerializeObject(list, "", false, false));
                    List<Tb_ResourceDownload> resList1 = EntityUtil.Mapper<Tb_ResourceDownload>(list).Where(t => !string.IsNullOrEmpty(t.resource_path)).ToList();
                    Action<IDbConnection, IDbTransaction> action = (conn, tran) =>
                    {
                        foreach (var item in resList1)
                        {
                            conn.Delete<Tb_ResourceDownload>(item, tran);
                        }
                        conn.BatchInsert<Tb_ResourceDownload>(resList1, 500, tran);
                    };
                    this.DAL.ExecTransaction(action);
                    foreach (var item in list)
                    {
                        Tb_Resource? dbModel = db_list?.FirstOrDefault(t => t is not null && t.id == item.id);
                        if (dbModel is not null)
                        {
                            if (dbModel.file_md5 != item.file_md5 && !string.IsNullOrEmpty(dbModel.file_md5) && !string.IsNullOrEmpty(item.file_md5))
                            {
                                string ext = DirUtil.ResourceDir + dbModel.id;
                                if (!string.IsNullOrEmpty(ext) && IsPlainFileName(dbModel.id) && File.Exists(ext))
                                {
                                    try
                                    {
                                        File.Delete(ext);
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        string fileName = DirUtil.ResourceDir + item.id;
                        // Here the empty-id check is left to IsPlainFileName, which rejects empty
                        // names on its own.
                        if (bw is null && IsPlainFileName(item.id) && string.IsNullOrEmpty(item.resource_path) == false && !File.Exists(fileName))
                        {
                            try { await DoDownload(item.resource_path, fileName); } catch (Exception) { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 商品主图下载
        /// </summary>
        public async Task<BaseResult> DownloadResources(BackgroundWorker bw)
        {
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                // Every queued entry that SyncResources left in tb_resourcedownload, including
                // ones already downloaded by an inline download.
                var list = this.DAL.QueryList<Tb_ResourceDownload>();
                List<string> resList = new List<string>();
                // Collects the ResourceId of every design element in templates owned by the
                // logged-in merchant. Those resources are downloaded first.
                if (File.Exists(DirUtil.LabelTemplate))
                {
                    string str = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    List<Ts_LabelFormat> labelList = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(str);
                    IEnumerable<Ts_LabelFormat> myLabels = labelList.Where(t => t.IdMasterUser == LoginInfo_POP.id_masteruser);
                    foreach (var item in myLabels)
                    {
                        IEnumerable<Ts_LabelAttribute> designs = item.DesignFile.Where(t => t.ResourceId is not null);
                        foreach (var design in designs)
                        {
                            resList.Add(design.ResourceId);
                        }
                    }
                }
                // Entries with res_type 1 or used by the merchant's own templates come first, each
                // group ordered by id descending. The rest follow, so queue [a(res_type 1), b,
                // c(used)] becomes [c, a, b] if c's id sorts above a's.
                var list1 = list.Where(t => t.res_type == 1 || resList.Any(z => z == t.id)).OrderByDescending(t => t.id);
                var list2 = list.Except(list1).OrderByDescending(t => t.id);
                var mylist = list1.Union(list2).ToList();
                List<Tb_ResourceDownload> download_list = new List<Tb_ResourceDownload>();
                int download_count = 0;
                // Only entries with a path, an id IsPlainFileName accepts, and no local file yet
                // are kept for download.
                foreach (var item in mylist.Where(t => string.IsNullOrEmpty(t.resource_path) == false && IsPlainFileName(t.id)))
                {
                    string fileName = DirUtil.ResourceDir + item.id;
                    if (!File.Exists(fileName))
                    {
                        download_list.Add(item);
                    }
                }
                // Clamped to 1 so the percentage never divides by zero. The logged total is
                // therefore 1 when nothing is missing.
                int download_total = download_list.Count < 1 ? 1 : download_list.Count;
                Log.Info(string.Format("资源总数{0}", download_total));
                foreach (var item in download_list)
                {
                    string fileName = DirUtil.ResourceDir + item.id;
                    // Existence is checked again right before downloading. Skipped entries do not
                    // advance download_count.
                    if (File.Exists(fileName))
                    {
                        continue;
                    }
                    string ext = FileUtil.GetFile(item.id);
                    var download_progress = ((decimal)download_count / (decimal)download_total * 100).Digit(2);
                    // The resource name is cut to 10 characters plus "..." so the progress message
                    // stays short.
                    string mc = item.mc.StringTruncat(10, "...");
                    string msg = "正在同步资源".ToLang() + string.Format("[{0}]{1}%", mc, download_progress);
                    Log.Info(msg);
                    // bw is used without a null check here, so this method needs a
                    // BackgroundWorker that reports progress.
                    bw.ReportProgress((int)download_progress, msg);
                    // A queue row is removed only when DoDownload returns true. Failed or throwing
                    // downloads keep their row and are retried on a later run.
                    try { if (await DoDownload(item.resource_path, fileName)) { this.DAL.Delete(item); } } catch (Exception) { }
                    download_count++;
                }
                // The final 100% report is sent even when some downloads failed.
                bw.ReportProgress(100, "资源同步完成".ToLang() + "......");
                Log.Info("资源同步完成");
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
                Log.Error(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 零售单据标题
        /// </summary>
        public async Task<BaseResult> SyncBillTitles(BackgroundWorker bw)
        {
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                var parameter = new Dictionary<string, string>();
                // Only the CHST type fetches bill titles. For any other type the method returns
                // success and writes nothing.
                if (PUtil.TYPE == PTYPE.CHST)
                {
                    parameter.Add("id_merchant", id_masteruser);
                    parameter.Add("id_user", id_user);
                    parameter.Add("proceName", "p_s_labelsource");
                    parameter.Add("query1", "querytype:prog");
                    br = await DoPost(ApiUrl.ExternalService_CustomQuery, parameter, usegzip: true);
                    if (br.Success && br.Data != null)
                    {
                        // A null result ends the call with the request's success and leaves the
                        // file unchanged.
                        var obj = JsonConvert.DeserializeObject<ProcResult<object>>(br.Data.ToString());
                        if (obj is null) return br;
                        // List1 is serialised again and read as an array of objects with name and
                        // id, so extra columns in the procedure result are ignored.
                        string str = JsonConvert.SerializeObject(obj.rList.List1, "", false, false);
                        var objs = new { name = "", id = "" };
                        var objs1 = JsonConvert.DeserializeAnonymousType(str, new[] { objs });
                        if (objs1 is null) return br;
                        List<KeyValue> list = new List<KeyValue>();
                        foreach (var item in objs1)
                        {
                            // Each entry becomes a KeyValue with the name as mc and the id as bm.
                            list.Add(new KeyValue { mc = item.name, bm = item.id });
                        }
                        // The caller receives the JSON list in br.Data, and the same text is
                        // written to the BillTitle file.
                        br.Data = JsonConvert.SerializeObject(list, "", false, false);
                        TextUtil.WriteToFile(DirUtil.BillTitle, br.Data?.ToString() ?? "");
                    }
                    return br;
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 读取多语言
        /// </summary>
        public async Task<BaseResult> DownloadLanguages(BackgroundWorker bw)
        {
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                // Translations are downloaded only for ESL and only when the interface language is
                // not simplified Chinese.
                if (Product.Type != PCLASS.ESL || LangUtil.Lang == MultiLang.zh_cn) return br;
                // LANGNLAST under Global.Remember stores the highest term version seen so far. A
                // missing or unreadable value gives 0, which requests all terms.
                long.TryParse(BaseUtil.ini.GetValue(Global.Remember, "LANGNLAST"), out long maxNlast);
                var parameter = new Dictionary<string, string>();
                parameter.Add("type", Global.ProductKey);
                parameter.Add("now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                parameter.Add("nlast", maxNlast.ToString());
                // The signature covers type, now and nlast, all added before the sign field.
                parameter.Add("sign", SignUtil.SignRequest(parameter, Global.SignKey));
                br = await DoPost(Global.UrlLang + "/LangService/DownloadI18n", parameter, usekey: true);
                if (br.Success)
                {
                    string zipStr = $"{br.Data}";
                    // The response Data is a gzip-compressed string that decompresses to a JSON
                    // list of terms.
                    string decStr = JalriMex.LabelBuild.Utility.GZipUtil.GZipDecompressString(zipStr);
                    List<Ts_I18nterm_Query> list = JsonConvert.DeserializeObject<List<Ts_I18nterm_Query>>(decStr);
                    if (list == null || list.Count == 0) return br;
                    // The watermark is taken from terms of every language before filtering. With
                    // terms of nlast 40 and 55 received, LANGNLAST becomes 55 and the next call
                    // asks only for newer ones.
                    maxNlast = list.Max(t => t.nlast_long);
                    BaseUtil.ini.SetValue(Global.Remember, "LANGNLAST", maxNlast.ToString());
                    // Only terms for the current interface language, in its web form, are applied.
                    list = list.Where(t => t.lang_ext == LangUtil.Lang.ToWebLang()).ToList();
                    ConcurrentDictionary<string, string> LangsExist = ConcurrentUtil.LangsExist;
                    // Keys of the shared LangsExist dictionary that still have no translation.
                    // Only these can be filled; when there are none, nothing is saved.
                    var emptyKeys = LangsExist
                                .Where(kv => string.IsNullOrEmpty(kv.Value))
                                .Select(kv => kv.Key)
                                .ToList();
                    if (emptyKeys.Count > 0)
                    {
                        // A term fills a key only when its Chinese text matches an empty key
                        // exactly. Keys that already have a translation are never overwritten.
                        var needList = list.Where(t => !string.IsNullOrEmpty(t.zh) && emptyKeys.Contains(t.zh));
                        foreach (var item in needList)
                        {
                            LangsExist[item.zh] = item.translate;
                        }
                        // The whole dictionary except the "key" entry is exported in key order as
                        // LangModel rows. It is saved only when the first exported row has
                        // columns.
                        var data = LangsExist.ToArray().Where(kvp => kvp.Key != "key").OrderBy(kvp => kvp.Key)
                        .Select(kvp => new LangModel { key = kvp.Key, value = kvp.Value }).ToList();
                        List<Dictionary<string, object>> excel = ReflectUtil.GetExcel<LangModel>(data);
                        if (excel is not null && excel[0].Count > 0)
                        {
                            FilesUtil.SaveLangExcel(excel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 上传自定义中文对照
        /// </summary>
        public async Task<BaseResult> UploadLanguageTerms(BackgroundWorker bw)
        {
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                if (Product.Type != PCLASS.ESL || LangUtil.Lang == MultiLang.zh_cn) return br;
                string data = string.Empty;
                List<Ts_I18nterm> i18nterms = new List<Ts_I18nterm>();
                ConcurrentDictionary<string, string> LangsExist = ConcurrentUtil.LangsExist;
                // Works on a snapshot of the shared dictionary, so changes made during the loop do
                // not affect it.
                List<KeyValuePair<string, string>> list = LangsExist.ToList();
                foreach (var item in list)
                {
                    Ts_I18nterm model = new Ts_I18nterm
                    {
                        zh = item.Key,
                        translate = item.Value,
                        lang_ext = LangUtil.Lang.ToWebLang(),
                    };
                    // A term is queued only when it has no translation, contains Chinese
                    // characters, is at most 100 characters long, and contains neither "®" nor
                    // "!". "保存" with no translation is queued; "保存!" is not.
                    if (!(string.IsNullOrEmpty(model.translate)
                        && model.zh.HasChinese()
                        && model.zh.Length <= 100
                        && !model.zh.Contains("®"))
                        || model.zh.Contains("!"))
                    { }
                    else i18nterms.Add(model);
                }
                // With nothing to upload the method returns success without a request.
                if (i18nterms == null || !(i18nterms.Count > 0)) return br;
                // Only the Chinese source strings are sent, as a JSON array. Translations stay
                // local.
                data = JsonConvert.SerializeObject(i18nterms.Select(t => t.zh), "", false, false);
                var parameter = new Dictionary<string, string>();
                parameter.Add("type", Global.ProductKey);
                parameter.Add("zh", data);
                parameter.Add("sign", SignUtil.SignRequest(parameter, Global.SignKey));
                br = await DoPost(Global.UrlLang + "/LangService/PushCN", parameter, usekey: true);
                await Task.Delay(1);
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 中间表=>正式库
        /// </summary>
        /// <param name="table_name"></param>
        /// <param name="im_from"></param>
        /// <param name="im_filter"></param>
        /// <param name="table_mc"></param>
        /// <param name="bw"></param>
        /// <returns></returns>
        private int Add(string table_name, string im_from, string im_filter, string table_mc, BackgroundWorker bw)
        {
            int res = 0;
            // Deletes every row of the target that has a match in the source table under
            // im_filter. With filter "tb_resource.id=tb_resource_tmp.id", each staged id first
            // removes its old row.
            string sql_del = "delete from " + table_name + " where exists(select * from " + im_from + " where " + im_filter + ");";
            // Copies every staged row with select *, so the staging table needs the target's
            // column order. AddRange makes sure of this by creating <table>_tmp from the target
            // itself.
            string sql_add = "insert into " + table_name + " select * from " + im_from + ";";
            // Dropping the staging table lets the next AddRange create it afresh from the target's
            // current layout.
            string sql_del_tmp = "drop table " + im_from + ";";
            Action<IDbConnection, IDbTransaction> action = (conn, tran) =>
            {
                conn.Execute(sql_del, tran);
                // res is the number of inserted rows and appears in the progress message and the
                // return value.
                res = conn.Execute(sql_add, tran);
                conn.Execute(sql_del_tmp, tran);

            };
            // The delete, insert and drop run through one ExecTransaction call, each given the
            // same transaction.
            this.DAL.ExecTransaction(action);
            bw?.ReportProgress(100, string.Format("导入正式表成功[{0}]({1})", table_mc, res));
            return res;
        }

        /// <summary>
        /// 临时表操作
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="tmp"></param>
        /// <param name="bw"></param>
        /// <returns></returns>
        private int AddRange(DataTable dt, bool tmp, BackgroundWorker bw)
        {
            // Writes the rows of dt into <table> (or <table>_tmp when tmp is true) with one
            // parameterised insert per row, inside one transaction. It returns the number of rows
            // attempted. On any error, everything is rolled back, the error is logged and -1 is
            // returned.
            string table_name = dt.TableName.ToLower();
            // The display name comes in through dt.Namespace and is used only in progress
            // messages.
            string table_mc = dt.Namespace;
            if (tmp)
            {
                table_name += "_tmp";
                // "create table ... as select *" copies the target's columns and also its rows, so
                // the delete right after it empties the staging table before new rows go in.
                this.DAL.Execute(@"create table if not exists " + table_name + " as select * from " + dt.TableName + ";");
                this.DAL.Execute(@"delete from " + table_name + ";");
            }

            StringBuilder columns = new StringBuilder();
            // A query that returns no rows reads just the destination's columns. They are joined
            // as ",id,mc,nlast," with commas at both ends for exact name matching below.
            DataTable columns_dt = this.DAL.GetDataTable("select * from " + table_name + " where 1=0;");
            foreach (DataColumn dc in columns_dt.Columns)
            {
                columns.Append("," + dc.ColumnName);
            }
            columns.Append(",");

            StringBuilder bigsql = new StringBuilder();
            StringBuilder sqlcol = new StringBuilder();
            StringBuilder sqlv = new StringBuilder();
            List<string> sqlvals = new List<string>();
            int res = 0;
            var conn = this.DAL.GetConnection();
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            var tran = conn.BeginTransaction();
            try
            {
                int download_count = 0, download_total = dt.Rows.Count < 1 ? 1 : dt.Rows.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        // Columns of dt that the destination lacks are skipped. The surrounding
                        // commas stop "id" from matching inside ",id_shop,".
                        if (!columns.ToString().Contains("," + dc.ColumnName + ","))
                        {
                            continue;
                        }
                        object val = dr[dc];
                        if (dc.DataType == typeof(DateTime) && val != DBNull.Value)
                        {
                            // Dates are stored as text in the "yyyy-MM-dd HH:mm:ss" format; an empty
                            // date is stored as an empty string.
                            val = Convert.ToDateTime(val).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        sqlcol.Append("," + dc.ColumnName);
                        // Parameters are numbered @p0, @p1 and so on, and the numbering restarts
                        // for each row because sqlvals is cleared after each insert.
                        sqlv.Append(",@p" + sqlvals.Count);
                        sqlvals.Add(Convert.ToString(val));
                    }
                    // Remove(0, 1) drops the leading comma, so ",id,mc" becomes "id,mc" in both
                    // the column list and the value list.
                    bigsql.Append("insert into " + table_name + "(" + sqlcol.Remove(0, 1) + ")values(" + sqlv.Remove(0, 1) + ");");
                    sqlv.Length = 0;
                    sqlcol.Length = 0;
                    res++;
                    // The DAL connection is used here as a SQLiteConnection for the parameterised
                    // command.
                    SQLiteConnection sQLiteConnection = conn as SQLiteConnection;
                    download_count++;
                    using (SQLiteCommand cmd = new SQLiteCommand(sQLiteConnection))
                    {
                        cmd.CommandText = bigsql.ToString();
                        for (int p = 0; p < sqlvals.Count; p++)
                        {
                            cmd.Parameters.AddWithValue("@p" + p, sqlvals[p]);
                        }
                        cmd.ExecuteNonQuery();
                    }
                    bigsql.Length = 0;
                    sqlvals.Clear();
                    // Integer percent of rows done: after 50 of 200 rows the report says 25.
                    int download_progress = (int)((decimal)download_count / download_total * 100);
                    bw?.ReportProgress(download_progress, string.Format("导入临时表成功[{0}]({1}){2}%", table_mc, download_total, download_progress));
                }
                // All rows are committed together after the last insert, so partly written rows
                // never become visible.
                tran.Commit();
            }
            catch (Exception ex)
            {
                // Any error in any row rolls back every row of this call. The -1 result lets Get
                // stop before merging.
                tran.Rollback();
                Log.Error(ex.Message ?? "");
                res = -1;
            }
            return res;
        }

        /// <summary>
        /// Reads the exchange configuration, one TableNlast per row of ts_project_receive. Get
        /// fills in each row's nlast afterwards.
        /// </summary>
        private IEnumerable<TableNlast> GetEdiConfig()
        {
            string sql = "select table_name,table_mc,ex_sql,im_column,im_from,im_filter,link_table,update_table,sort_id from ts_project_receive";
            return this.DAL.QueryList<TableNlast>(sql);
        }

        /// <summary>
        /// Accepts only a non-empty name that is not "." or ".." and has none of the invalid
        /// file-name characters, such as path separators. Ids and names from the server can then be
        /// appended to a directory path as a single file name.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name) && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// 全量初始化数据
        /// </summary>
        private async Task<BaseResult> GetInit(BackgroundWorker bw)
        {
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                int i;
                // Rows in tb_pay mark the database as already initialised, so the full load runs
                // only while tb_pay is empty.
                if (Convert.ToInt32(this.DAL.Get("select count(1) from tb_pay;")) > 0)
                {
                    return br;
                }
                bw?.ReportProgress(10, "正在接收初始化数据......");

                string tempdir = DirUtil.DataEdiTempDir;
                string dbmiddle = tempdir + "dbmiddle.db";
                // The local database is copied, overwriting any earlier copy, into the temp
                // directory as the middle database that will be uploaded.
                File.Copy(DirUtil.DataBase, dbmiddle, true);
                var receives = GetEdiConfig();
                StringBuilder sql = new StringBuilder();
                foreach (var b in receives)
                {
                    // For each configured table, its current highest nlast is recorded in the
                    // middle database's tablelist. A table at 350 gets the row ('tb_x', 'nlast',
                    // 350), replacing any earlier row for it.
                    long.TryParse(this.DAL.Get(@"select max(nlast) from " + b.table_name + ";")?.ToString() ?? "", out long nlast);
                    sql.Append(string.Format("delete from tablelist where name ='{0}';insert into tablelist (name,field,val) values('{1}','nlast',{2});", b.table_name, b.table_name, nlast));
                }

                // MiddleDAL now points at the copy, and column 2 of each schema row is read as a
                // table name.
                MiddleDAL.DBMain = dbmiddle;
                DataTable tables = MiddleDAL.GetSchema();
                foreach (DataRow row in tables.Rows)
                {
                    var table_name = row[2]?.ToString() ?? "";
                    // Every table except tablelist is dropped, and VACUUM then shrinks the file,
                    // so the uploaded package carries little more than the watermarks.
                    if (table_name == "tablelist") continue;
                    ((JalriMex.IDAL.IBaseDAL)MiddleDAL).Execute("drop table " + table_name + ";");
                }
                MiddleDAL.VACUUM();
                // The combined delete and insert statements must affect at least one row. With no
                // configured tables the script is empty and the load fails here.
                if (!(((JalriMex.IDAL.IBaseDAL)MiddleDAL).Execute(sql.ToString()) > 0))
                {
                    br.Message.Clear();
                    br.Message.Add("导入中间数据库失败");
                    br.Success = false;
                    return br;
                }

                string requestallzip = DirUtil.DataEdiDir + "request_all.zip";
                if (File.Exists(requestallzip))
                {
                    File.Delete(requestallzip);
                }

                // The whole temp directory, holding the middle database, is compressed into
                // request_all.zip, and a missing zip afterwards is reported as a failure.
                ZipUtil.ExeComp(tempdir, requestallzip, true);
                if (!File.Exists(requestallzip))
                {
                    br.Message.Clear();
                    br.Message.Add("压缩中间数据库失败");
                    br.Success = false;
                    return br;
                }

                MQDataService.BinaryData _BinaryData = new MQDataService.BinaryData();
                // Without a data exchange address the upload cannot be sent, so the method stops
                // before building the package.
                if (string.IsNullOrEmpty(data_url))
                {
                    br.Message.Clear();
                    br.Message.Add("未找到数据交换地址");
                    br.Success = false;
                    return br;
                }
                _BinaryData.Mode = "init";
                _BinaryData.Body = TextUtil.WriteFileToByte(requestallzip);
                _BinaryData.Length = _BinaryData.Body.Length;
                _BinaryData.DataBase = id_cyuser;
                _BinaryData.Branch = id_shop;
                _BinaryData.BranchID = _BinaryData.Branch;
                _BinaryData.AllowKey = _BinaryData.Branch;
                _BinaryData.ValidCode = id_lszd;
                _BinaryData.MAC = mac;
                _BinaryData.Extension = "zip";
                _BinaryData.ClientName = device_name;
                _BinaryData.From = "(" + _BinaryData.ClientName + ")";
                _BinaryData.Version = "V4.10";
                _BinaryData.DataProcess = "sqlite";
                string url = data_url + "/MQDataService.asmx";
                if (url?.Contains("http") != true)
                {
                    url = "http://" + url;
                }
                MQDataService.MQDataService _MQDataService = new MQDataService.MQDataService(url);
                // A null reply is treated as an empty result, so the state checks below still run.
                MQDataService.BaseResult reg = _MQDataService.Init(_BinaryData) ?? new MQDataService.BaseResult();
                // When the service has neither finished nor given a reason, the call is repeated
                // twice more, 3 seconds apart, blocking this thread. That makes up to three calls
                // in all, and failure after the last one ends the load. bw must not be null here.
                if (reg.State != ServiceState.Done && string.IsNullOrEmpty(reg.Message))
                {
                    for (i = 1; i <= 2; i++)
                    {
                        bw.ReportProgress(10, $"正在等待初始化包({i})......");
                        Thread.Sleep(3000);
                        reg = _MQDataService.Init(_BinaryData);
                        if (reg.State == ServiceState.Done)
                            break;
                        else if (i >= 2 && reg.State != ServiceState.Done)
                        {
                            br.Message.Clear();
                            br.Message.Add("正在切换其他方式同步");
                            br.Success = false;
                            return br;
                        }
                    }
                }
                else if (reg.State != ServiceState.Done && !string.IsNullOrEmpty(reg.Message))
                {
                    br.Message.Clear();
                    br.Message.Add("调用初始化失败=>" + reg.Message);
                    br.Success = false;
                    return br;
                }

                // On success the service's Data holds the download address of the initial data
                // package.
                var initurl = reg.Data;
                if (string.IsNullOrEmpty(initurl))
                {
                    br.Message.Clear();
                    br.Message.Add("未找到下载地址");
                    br.Success = false;
                    return br;
                }
                //下载直接压缩包
                string initzip = DirUtil.DataEdiDir + "init.zip";
                if (!await DoDownload(initurl, initzip))
                {
                    br.Message.Clear();
                    br.Message.Add("文件下载失败");
                    br.Success = false;
                    return br;
                }
                string initdir = DirUtil.DataEdiInitDir;
                // Old extracted files are removed first, so only files from this package get
                // imported.
                if (Directory.Exists(initdir))
                {
                    Directory.Delete(initdir, true);
                }
                if (!ZipUtil.ExeAllDeComp(initzip, initdir, false, true))
                {
                    br.Message.Clear();
                    br.Message.Add("文件解压失败");
                    br.Success = false;
                    return br;
                }
                // Each extracted file is opened as a database and searched for every configured
                // table. A file without the table throws, and that file is skipped for the table.
                foreach (var item in receives)
                {
                    bool first = true;
                    DirectoryInfo folder = new DirectoryInfo(initdir);
                    foreach (FileInfo file in folder.GetFiles("*"))
                    {
                        MiddleDAL.DBMain = file.FullName;
                        DataTable dt = null;
                        var table_name = item.table_name;
                        try
                        {
                            dt = MiddleDAL.GetDataTable("select * from " + table_name);
                        }
                        catch (Exception) { }
                        if (dt == null || dt.Rows.Count == 0) continue;
                        // The first file with rows for the table is named plainly, so AddRange
                        // appends _tmp and clears the staging table. Later files are already named
                        // <table>_tmp and go in with tmp false, so their rows are appended to it.
                        dt.TableName = first ? item.table_name : item.table_name + "_tmp";
                        dt.Namespace = item.table_mc;
                        // The first file holding the table creates and clears <table>_tmp; later
                        // files append their rows to it, so all of them reach the merge.
                        AddRange(dt, first, bw);
                        first = false;
                        dt = null;
                    }
                }
                // Only after all files are staged is each table merged into the real database.
                bw.ReportProgress(10, "正在从临时表导入正式表......");
                foreach (var item in receives)
                {
                    Add(item.table_name, item.im_from, item.im_filter, item.table_mc, bw);
                }
                // The final report needs a non-null bw, like the other reports in this method.
                bw.ReportProgress(100, "初始化数据完毕");
                return br;
            }
            catch (Exception ex)
            {
                // Any exception in the load is reported with the prefix "初始化出错=>", and tables
                // merged before the error keep their new rows.
                br.Message.Clear();
                br.Message.Add("初始化出错=>" + ex.Message);
                br.Success = false;
                return br;
            }
        }
    }
}
