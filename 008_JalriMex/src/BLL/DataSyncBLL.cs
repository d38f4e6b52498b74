/*
 * Downloads shop data and label assets from remote services into the local SQLite database and
 * local JSON files. Get drives table sync. It first lets GetInit do a one-time bulk load through a
 * zipped middle database exchanged with MQDataService. It then posts each configured table's
 * highest nlast, stages the returned rows with AddRange into <table>_tmp tables, merges them with
 * Add, and repeats until the server returns no rows. The other public methods each fetch one kind
 * of asset for the current product type and write it to a DirUtil file or table. SyncResources
 * rebuilds the Tb_ResourceDownload queue that DownloadResources reads. The Sync and Download
 * methods catch exceptions and return them as a failed BaseResult.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using JalriMex.LabelBuild.Model.Enums;
using System.Net.NetworkInformation;
using System.Data.SQLite;
using System.IO;
using System.Web.Services.Description;
using JalriMex.PinYin;
using Cyotek.Drawing;
using Newtonsoft.Json;
using JalriMex.DAL;
using JalriMex.IDAL;
using JsonConvert = JalriMex.LabelBuild.Utility.JsonConvert;

namespace JalriMex.BLL
{
    /// <summary>
    /// Business layer for data exchange. It relies on the inherited DAL, the
    /// DoPost/WebDoPost/DoDownload helpers and the id_masteruser, id_shop, id_user, mac and
    /// esl_domain fields; the only state it sets itself is MiddleDAL.DBMain inside GetInit.
    /// </summary>
    public class DataSyncBLL : BaseBLL, IBLL.IDataSyncBLL
    {
        /// <summary>
        /// 数据交换下载
        /// </summary>
        public BaseResult Get(BackgroundWorker bw)
        {
            // The result starts as successful, so both early exits below report success without
            // doing any work.
            var result = new BaseResult { Success = true };

            // When Global.IsDll is set, no table sync happens at all.
            if (Global.IsDll)
                return result;

            //云印数据同步
            if (PUtil.TYPE != PTYPE.LBL && PUtil.TYPE != PTYPE.CYPOP)
                return result;

            // GetInit does its bulk work only while tb_pay is empty. Its result is replaced by the
            // DoPost result further down, so an initialisation failure does not stop the
            // incremental download that follows.
            result = GetInit(bw);

            // Each TableNlast row from ts_project_receive names a local table, its staging table
            // (im_from) and the SQL filter that Add uses to match staged rows against existing
            // ones.
            var tables = GetEdiConfig();
            foreach (var table in tables)
            {
                // The watermark is the table's highest nlast. On an empty table max() yields null,
                // the text becomes empty, TryParse fails and nlast stays 0, so that table is
                // requested from the start.
                long.TryParse(DAL.Get(string.Format("select max(nlast) from {0};", table.table_name), null)?.ToString() ?? "", out long nlast);
                table.nlast = nlast;
            }

            // Only the table name and watermark are sent. For example, a local table whose max
            // nlast is 120 goes out with nlast 120.
            var dts1 = new List<DataTables>();
            foreach (var t in tables)
            {
                dts1.Add(new DataTables { nlast = t.nlast, table = t.table_name });
            }
            var json_str = JsonConvert.SerializeObject(dts1, "", false, false);

            var pars = new Dictionary<string, string>
            {
                { "id_masteruser" , id_masteruser},
                { "id_shop",id_shop},
                { "json_str",json_str},
            };

            result = DoPost(ApiUrl.ExchangeService_Get,pars, true,false);
            if (!result.Success)
                return result;

            // The response body is a DataSet holding one DataTable per synced table.
            var ds = JsonConvert.DeserializeObject<DataSet>(result.Data.ToString());
            // This is the end condition of the recursion at the bottom: once every returned table
            // is empty, the method returns without staging anything.
            var count1 = ds.Tables.Cast<DataTable>().Where(t => t.Rows.Count > 0).Select(t => t.TableName).Count();
            if (count1 <= 0)
                return result;

            int index = 0;
            // The divisor is forced to at least 1 so the percentage below can never divide by
            // zero.
            int count = ds.Tables.Count < 1 ? 1 : ds.Tables.Count;
            foreach (DataTable dt in ds.Tables)
            {
                index++;
                // Server table names are matched to config entries without regard to case. The
                // config entry supplies the staging table, the filter and the display name.
                var table = tables.FirstOrDefault(t => t.table_name.ToUpper() == dt.TableName.ToUpper());
                int k = (int)(index / (decimal)count * 100);
                if (dt != null && dt.Rows.Count > 0)
                {
                    dt.TableName = dt.TableName;
                    // Namespace carries the display name, which AddRange reads back for its
                    // progress messages.
                    dt.Namespace = table?.table_mc;
                    // AddRange with tmp=true writes the rows into <name>_tmp and returns the
                    // number of rows inserted. It returns 0 when its transaction was rolled back,
                    // and that aborts the whole sync.
                    if (AddRange(dt, true, bw) <= 0)
                    {
                        result.Success = false;
                        result.Message.Clear();
                        result.Message.Add("导入临时表失败");
                        return result;
                    }
                    // Moves the staged rows into the real table. Add deletes the rows that match
                    // im_filter, inserts everything from im_from and then empties it.
                    Add(dt.TableName, table.im_from, table.im_filter, table.table_mc, bw);
                }
            }

            //继续刷新，直到同步完毕
            Get(bw);
            // Only this pass's result is returned. The recursive call just above fetches again
            // with the raised watermarks until the server returns nothing, and its own result is
            // discarded.
            return result;
        }
        /// <summary>
        /// 数据交换下载
        /// </summary>
        public BaseResult SyncLabelTemplates(BackgroundWorker bw)
        {
            // The branch is chosen by Product.Type or PUtil.TYPE. When none matches, the method
            // returns success and writes nothing.
            var result = new BaseResult { Success = true };

            try
            {
                // Collects the Ts_LabelFormat objects that the ESL, LBL and POP branches serialize
                // to DirUtil.LabelTemplate.
                var list = new List<Ts_LabelFormat>();

                //电子价签模板下载
                if (Product.Type == PCLASS.ESL)
                {
                    var sql = "SELECT nlast_long FROM tb_esl_template ORDER BY nlast_long DESC LIMIT 1;";
                    // An empty table makes the query return null, which becomes "0" and so nlast
                    // 0.
                    var nlast = Convert.ToInt64(DAL.Get(sql, null) ?? "0");
                    // With no usable watermark, the local template table is wiped and the request
                    // starts from nlast 1, forcing a full reload.
                    if (nlast == 0)
                    {
                        nlast = 1;
                        DAL.Execute("delete from tb_esl_template;", null);
                    }
                    // Asks for a single page of up to 99999 templates newer than nlast.
                    var pars = new Dictionary<string, string>
                    {
                        {"id_masteruser",this.id_masteruser },
                        {"id_shop",this.id_shop },
                        {"page","0" },
                        {"pageSize","99999" },
                        {"nlast",nlast.ToString()??"" },
                    };
                    result = DoPost(ApiUrl.TemplateService_GetPageList, pars, true);
                    if (result.Success)
                    {
                        // The ESL response wraps the rows twice: result.Data holds a PageData, and
                        // PageData.Data holds the template list.
                        var pageData = JsonConvert.DeserializeObject<PageData>(result.Data?.ToString() ?? "");
                        var tts = JsonConvert.DeserializeObject<List<Tb_ESL_Template>>(pageData.Data?.ToString() ?? "");

                        // Errors while writing to tb_esl_template are swallowed here, and
                        // execution falls through to the JSON file path below.
                        try
                        {
                            if (tts != null && tts.Any())
                            {
                                var dt = tts.ToDataTable();
                                var tableName = "tb_esl_template";
                                var tableNameNew = tableName + "_tmp";
                                dt.TableName = tableName;
                                // Stages the rows into tb_esl_template_tmp, which is the name Add
                                // is given as im_from on the next line.
                                AddRange(dt, true, null);
                                // The filter matches on id, so existing templates with the same id
                                // are deleted and replaced by the staged copies. Templates not in
                                // this download are left as they are.
                                Add(tableName, tableNameNew, tableName + ".id=" + tableNameNew + ".id", tableName, null);

                                // The download includes flag_delete rows so that removals reach
                                // the local table; they are purged after the merge.
                                DAL.Execute($"delete from {tableName} where flag_delete=1;", null);
                                // After a successful database merge the method returns here. The
                                // JSON file below is written only when the download is empty or
                                // the merge threw.
                                return result;
                            }
                        }
                        catch (Exception ex2)
                        {
                        }

                        // Each row's content field is a serialized Ts_LabelFormat. Server-side
                        // fields such as id, owner, category, price and language are copied onto
                        // it.
                        foreach (var item in tts)
                        {
                            var ttmp = JsonConvert.DeserializeObject<Ts_LabelFormat>(item.content);
                            // If rq_edit does not parse, it stays DateTime.MinValue. Xh is the
                            // sort key: the fixed "yyyy-MM-dd HH:mm:ss" format sorts as text in
                            // the same order as time.
                            DateTime.TryParse(item.rq_edit.ToString() ?? "", out DateTime rq_edit);
                            ttmp.Xh = rq_edit.ToString("yyyy-MM-dd HH:mm:ss");
                            ttmp.ID = item.id;
                            ttmp.IdMasterUser = item.id_masteruser;
                            ttmp.Id_Usefl_Root = item.id_usefl_root;
                            ttmp.Id_Usefl = item.id_usefl;
                            ttmp.Je_Buy = DecimalExtension.Digit(item.je_buy, 2);
                            ttmp.Language = item.language;
                            list.Add(ttmp);
                        }

                        // Templates whose name contains "新店开业" go first, newest first, followed by
                        // all others newest first. For example, an older template with that phrase
                        // still comes before a newer one without it.
                        var lstNew = list.Where(t => t.Name.Contains("新店开业")).OrderByDescending(t => t.Xh);
                        var lstOld = list.Except(lstNew).OrderByDescending(t => t.Xh);
                        list = lstNew.Union(lstOld).ToList();
                        var json = JsonConvert.SerializeObject(list, "", false, false);
                        TextUtil.WriteToFile(DirUtil.LabelTemplate, json, true);
                    }
                }
                else if (PUtil.TYPE == PTYPE.CHST)
                {
                    // CHST reads templates through a generic stored-procedure call. The procedure
                    // name goes in proceName and the store filter in query1 as
                    // "id_store:<id_shop>".
                    var pars = new Dictionary<string, string>
                    {
                        {"id_merchant",this.id_masteruser },
                        {"id_user",this.id_user },
                        {"query1","id_store:"+id_shop },
                        {"proceName","p_s_labeltemplate_query" },
                    };
                    result = DoPost(ApiUrl.ExternalService_CustomQuery, pars, true);
                    if (result.Success && result.Data != null)
                    {
                        var dyn = JsonConvert.DeserializeObject<ProcResult<Ts_LabelTemplate>>(result.Data.ToString());
                        var counts = new List<Ts_LabelFormat>();
                        // With an empty List1, the method returns before touching the template
                        // file.
                        if (dyn.rList.List1 == null)
                            return result;
                        foreach (var ltmp in dyn.rList.List1)
                        {
                            if (ltmp.flag_delete == 1)
                                continue;
                            // In this branch label_data is a GZip-compressed string, so it is
                            // decompressed before parsing. Entries that parse to null are skipped.
                            var json = global::JalriMex.LabelBuild.Utility.ZipUtil.GZipDecompressString(ltmp.label_data);
                            var lf = JsonConvert.DeserializeObject<Ts_LabelFormat>(json);
                            if (lf != null)
                            {
                                counts.Add(lf);
                            }
                        }

                        foreach (var lf in counts)
                        {
                            // Every CHST template is attributed to the current id_masteruser.
                            lf.IdMasterUser = id_masteruser;
                        }
                        var counts1 = counts.ToList();
                        list.AddRange(counts1);

                        var json1 = JsonConvert.SerializeObject(list, "", false, false);
                        var json_bf = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                        // The file is rewritten only when the new JSON differs from its current
                        // content.
                        if (json1 != json_bf)
                        {
                            TextUtil.WriteToFile(DirUtil.LabelTemplate, json1, true);
                        }
                    }
                    return result;
                }
                //标签模板下载
                else if (Product.Type == PCLASS.LBL)
                {
                    // The same list path is queried twice: once as given, and once prefixed with
                    // esl_domain. The templates from both calls are concatenated.
                    var domains = new List<string>();
                    var lbsUrl = ApiUrl.LabelService_List;
                    domains.Add(lbsUrl);
                    domains.Add($"{esl_domain}{lbsUrl}");
                    foreach (var domain in domains)
                    {
                        var pars = new Dictionary<string, string>
                        {
                            {"id_shop",this.id_shop },
                            {"id_masteruser",this.id_masteruser },
                        };
                        // The signature covers only id_shop and id_masteruser. The paging fields
                        // and the sign itself are added after signing.
                        var sign = SignUtil.SignRequest(pars, Global.SignKey);
                        pars.Add("pageIndex", "0");
                        pars.Add("pageSize", "1000");
                        pars.Add("sign", sign);
                        // result is overwritten on each pass, so the value returned reflects the
                        // last domain that was called.
                        result = DoPost(domain, pars, false);
                        if (result.Success && result.Data != null)
                        {
                            var counts = new List<Ts_LabelFormat>();
                            var tmps = JsonConvert.DeserializeObject<List<Ts_LabelTemplate>>(result.Data.ToString());
                            foreach (var ltmp in tmps)
                            {
                                // Unlike CHST, label_data here is plain JSON, with no
                                // decompression.
                                var lf = JsonConvert.DeserializeObject<Ts_LabelFormat>(ltmp.label_data);
                                if (lf != null)
                                {
                                    counts.Add(lf);
                                }
                            }

                            foreach (var lf in counts)
                            {
                                // Templates from the esl_domain endpoint get IdMasterUser "0"
                                // instead of the current user's id. DownloadResources later
                                // filters on this field.
                                if (domain.Contains(esl_domain))
                                    lf.IdMasterUser = "0";
                                else
                                    lf.IdMasterUser = id_masteruser;
                            }
                            var counts1 = counts.ToList();
                            list.AddRange(counts1);
                        }
                    }
                    // The combined list is compared with the stored file and written only if it
                    // changed. If both calls fail, the list stays empty.
                    var json1 = JsonConvert.SerializeObject(list, "", false, false);
                    var json_bf = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    if (json1 != json_bf)
                    {
                        TextUtil.WriteToFile(DirUtil.LabelTemplate, json1, true);
                    }
                }
                else if (Product.Type == PCLASS.POP)
                {
                    // nlast "0" makes the POP endpoint return the full template list every time.
                    var pars = new Dictionary<string, string>
                    {
                        {"nlast","0" },
                    };
                    result = WebDoPost(ApiUrl.POP_TemplateService_GetNlastData, pars, true, true, true);
                    if (result.Success)
                    {
                        var tts = JsonConvert.DeserializeObject<List<Tb_LabelTemplate>>(result.Data?.ToString() ?? "");
                        foreach (var item in tts)
                        {
                            // Templates flagged as deleted are left out of the file.
                            if (item.flag_delete == 1)
                                continue;
                            var ltmp = JsonConvert.DeserializeObject<Ts_LabelFormat>(item.content_template);
                            ltmp.ID = item.id;
                            ltmp.IdMasterUser = item.id_masteruser;
                            // Xh first holds the raw rq_edit text. The loop below normalises it to
                            // the sortable format, and values that cannot be parsed become
                            // DateTime.MinValue.
                            ltmp.Xh = item.rq_edit.ToString() ?? "";
                            ltmp.Id_Usefl_Root = item.id_usefl_root;
                            ltmp.Id_Usefl = item.id_usefl;
                            ltmp.Je_Buy = DecimalExtension.Digit(item.je_buy, 2);
                            ltmp.Language = item.language;
                            list.Add(ltmp);
                        }

                        foreach (var item in list)
                        {
                            DateTime.TryParse(item.Xh, out DateTime rq_edit);
                            item.Xh = rq_edit.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        // Same ordering as in the ESL branch: names containing "新店开业" first, then
                        // the rest, each group newest first.
                        var lstNew = list.Where(t => t.Name.Contains("新店开业")).OrderByDescending(t => t.Xh);
                        var lstOld = list.Except(lstNew).OrderByDescending(t => t.Xh);
                        list = lstNew.Union(lstOld).ToList();

                        var json = JsonConvert.SerializeObject(list, "", false, false);
                        TextUtil.WriteToFile(DirUtil.LabelTemplate, json, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in any branch becomes a failed result carrying only the exception
                // message.
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 数据交换下载
        /// </summary>
        public BaseResult SyncLabelCategories(BackgroundWorker bw)
        {
            // Categories are written to DirUtil.LabelCategory for ESL and POP; other product types
            // return success without doing anything.
            var result = new BaseResult { Success = true };
            try
            {
                //电子价签分类下载
                if (Product.Type == PCLASS.ESL)
                {
                    var pars = new Dictionary<string, string>
                    {
                        {"id_masteruser",this.id_masteruser },
                        {"id_user",id_user },
                    };
                    result = DoPost(ApiUrl.TemplateService_GetTemplateUseFLTree, pars, true);
                    if (result.Success && result.Data != null)
                    {
                        var list = JsonConvert.DeserializeObject<List<Ts_LabelCategory>>(result.Data.ToString());
                        // The category with this one fixed id is dropped from the ESL tree before
                        // saving.
                        list = list.Where(t => t.id != "2306076100000045").ToList();
                        foreach (var item in list)
                        {
                            if (item.node != null && item.node.Count > 0)
                            {
                                // Every top-level ESL category that has children gets a "全部" child
                                // with an empty id at position 0. Categories without children are
                                // left unchanged.
                                item.node.Insert(0, new Ts_LabelCategory { mc = "全部", id = "", node = new List<Ts_LabelCategory>() });
                            }
                        }
                        var json = JsonConvert.SerializeObject(list, "", false, false);
                        TextUtil.WriteToFile(DirUtil.LabelCategory, json, true);
                    }
                }
                else if (Product.Type == PCLASS.POP)
                {
                    var pars = new Dictionary<string, string>
                    {
                        {"mac",this.mac },
                    };
                    result = WebDoPost(ApiUrl.POP_TemplateService_GetTemplateUseFLTree, pars, true, true, true);
                    if (result.Success && result.Data != null)
                    {
                        var list1 = JsonConvert.DeserializeObject<List<Ts_LabelCategory>>(result.Data.ToString());
                        // POP returns a flat list. Deleted or stopped entries are removed first,
                        // and sort_id order is kept for every level built below.
                        var list1_z = list1.Where(t => t.flag_delete != 1 && t.flag_stop != 1).OrderBy(t => t.sort_id).ToList();
                        // Roots are the entries whose id_father is "0"; every other active entry
                        // is a candidate child.
                        var list2 = list1_z.Where(t => t.id_father == "0").ToList();
                        var list3 = list1_z.Except(list2).ToList();
                        // Children are attached only to roots, so the tree is at most two levels
                        // deep. For example, roots A (id 1) and B (id 2), plus C (father 1) and D
                        // (father 5), give [全部, A{全部, C}, B]; D is dropped.
                        foreach (var item in list3)
                        {
                            var item2 = list2.FirstOrDefault(t => t.id == item.id_father);
                            if (item2 != null)
                            {
                                // A root's child list is created on its first child and always
                                // begins with the "全部" entry.
                                if (item2.node == null)
                                {
                                    item2.node = new List<Ts_LabelCategory>();
                                    item2.node.Insert(0, new Ts_LabelCategory { mc = "全部", id = "", node = new List<Ts_LabelCategory>() });
                                }
                                item2.node.Add(item);
                            }
                        }
                        // A "全部" entry with an empty id is also placed at the top of the root
                        // list.
                        list2.Insert(0, new Ts_LabelCategory { mc = "全部", id = "", node = new List<Ts_LabelCategory>() });
                        var json = JsonConvert.SerializeObject(list2, "", false, false);
                        TextUtil.WriteToFile(DirUtil.LabelCategory, json, true);
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 数据交换下载
        /// </summary>
        public BaseResult SyncLabelPapers(BackgroundWorker bw)
        {
            var result = new BaseResult { Success = true };

            try
            {
                // Papers are synced only for PUtil.TYPE LBL; every other type returns success.
                if (PUtil.TYPE != PTYPE.LBL)
                    return result;
                var list = new List<Tb_Label_Paper>();
                var pars2 = new Dictionary<string, string>
                    {
                        {"id_masteruser",this.id_masteruser },
                    };
                // The signature covers only id_masteruser, and the request goes to the esl_domain
                // host.
                var sign2 = SignUtil.SignRequest(pars2, Global.SignKey);
                pars2.Add("sign", sign2);
                result = DoPost(esl_domain + ApiUrl.LabelService_GetPaper, pars2, false);
                if (result.Success)
                {
                    // The full paper list is saved as JSON before any files are fetched.
                    list = JsonConvert.DeserializeObject<List<Tb_Label_Paper>>(result.Data.ToString());
                    var json = JsonConvert.SerializeObject(list, "", false, false);
                    TextUtil.WriteToFile(DirUtil.LabelPaper, json, true);
                    var list1 = new List<Tb_Label_Paper>();
                    int i = 0;
                    // A paper is queued only if it has a file path, its Id is a plain file name
                    // and no file with that Id exists yet in PaperDir.
                    foreach (var t in list.Where(t => !string.IsNullOrEmpty(t.File_path) && IsFileName(Convert.ToString(t.Id))))
                    {
                        var f = DirUtil.PaperDir + t.Id;
                        if (!System.IO.File.Exists(f))
                            list1.Add(t);
                    }
                    int count = list1.Count < 1 ? 1 : list1.Count;
                    foreach (var tt in list1)
                    {
                        var f = DirUtil.PaperDir + tt.Id;
                        // Any file that FileUtil.GetFile resolves for the same Id is deleted
                        // before the download.
                        var f1 = FileUtil.GetFile(tt.Id);
                        if (!string.IsNullOrEmpty(f1) && File.Exists(f1))
                            File.Delete(f1);
                        // The percentage is taken before i is incremented, so it starts at 0 and
                        // never reaches 100. For 4 papers the reports are 0, 25, 50 and 75.
                        var percent = (i / (decimal)count * 100).Digit(2);

                        bw?.ReportProgress((int)percent, $"正在下载[{tt.Mc}]{percent}%");
                        DoDownload(tt.File_path, f);
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 资源文件数据列表下载
        /// </summary>
        public BaseResult SyncResources(BackgroundWorker bw)
        {
            var result = new BaseResult { Success = true };

            try
            {
                // ESL and POP produce the same outputs: a JSON list in DirUtil.LabelResource, a
                // rebuilt Tb_ResourceDownload table, and resource files in ResourceDir. Only the
                // way the list is obtained differs.
                if (Product.Type == PCLASS.ESL)
                {
                    var list = new List<Tb_Resource>();
                    // Pages of 500 are read until a page is empty, a call fails or parsing throws.
                    // At most 100 pages are read, which is 50000 resources.
                    for (int i = 0; i < 100; i++)
                    {
                        try
                        {
                            var pars = new Dictionary<string, string>
                            {
                                {"id_masteruser",this.id_masteruser },
                                {"page",$"{i}" },
                                {"pageSize","500" },
                                {"from","pos" },
                            };
                            result = DoPost(ApiUrl.ResourceService_GetPageList, pars, true);
                            if (result.Success)
                            {
                                var pageData = JsonConvert.DeserializeObject<PageData>(result.Data?.ToString() ?? "");
                                var settings = new JsonSerializerSettings();
                                settings.Converters.Add(new LongConverter());
                                // This uses Newtonsoft directly with LongConverter instead of the
                                // project's JsonConvert wrapper.
                                var tts = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Tb_Resource>>(pageData.Data?.ToString() ?? "", settings);
                                if (tts.Count <= 0)
                                    break;
                                list.AddRange(tts);
                            }
                            else
                                break;
                        }
                        catch (Exception ex)
                        {
                            break;
                        }
                    }

                    // The previous list is read before the file is overwritten, so its file_md5
                    // values can be compared below.
                    var listOld = JsonConvert.DeserializeObject<List<Tb_Resource>>(TextUtil.ReadToFile(DirUtil.LabelResource));
                    // Only resources of type "image" are kept, newest edit first.
                    list = list.OrderByDescending(t => t.rq_edit).Where(t => t.resource_type == "image").ToList();
                    // An empty placeholder entry is always stored at index 0 of the saved list.
                    list.Insert(0, new Tb_Resource { id = "", mc = "", file_md5 = "" });

                    TextUtil.WriteToFile(DirUtil.LabelResource, JsonConvert.SerializeObject(list, "", false, false), true);
                    // Only resources with a resource_path become download-queue rows. The
                    // placeholder and path-less entries are left out.
                    var resList = list.Mapper<Tb_ResourceDownload, Tb_Resource>().Where(t => !string.IsNullOrEmpty(t.resource_path)).ToList();
                    // In one transaction, each queued row is deleted by entity and then all of
                    // them are inserted in batches of 500. This refreshes the queue that
                    // DownloadResources reads.
                    this.DAL.ExecTransaction((conn, tran) =>
                    {
                        foreach (var t in resList)
                        {
                            conn.Delete(t, tran);
                        }
                        conn.BatchInsert(resList, 500, tran);
                    }, IsolationLevel.ReadCommitted);

                    foreach (var item in list)
                    {
                        if (list == null)
                            break;

                        var itemOld = listOld != null ? listOld.FirstOrDefault(t => t != null && t.id == item.id) : null;
                        if (itemOld != null)
                        {
                            // A local file is discarded only when both the old and the new md5 are
                            // non-empty and differ. Failure to delete it is ignored.
                            if (itemOld.file_md5 != item.file_md5 && !string.IsNullOrEmpty(itemOld.file_md5) && !string.IsNullOrEmpty(item.file_md5))
                            {
                                var f0 = DirUtil.ResourceDir + itemOld.id;
                                // IsFileName rejects empty ids, "." and "..", and ids with
                                // characters invalid in a file name such as path separators, so
                                // the path stays a single entry inside ResourceDir.
                                if (!string.IsNullOrEmpty(f0) && IsFileName(itemOld.id) && File.Exists(f0))
                                {
                                    try
                                    {
                                        File.Delete(f0);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        var f = DirUtil.ResourceDir + item.id;
                        // Files are downloaded here only when no BackgroundWorker is passed.
                        // Otherwise missing files are left to DownloadResources through the queue
                        // written above. Download errors are ignored.
                        if (bw == null && !string.IsNullOrEmpty(item.resource_path) && IsFileName(item.id) && !System.IO.File.Exists(f))
                        {
                            try
                            {
                                DoDownload(item.resource_path, f);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
                else if (Product.Type == PCLASS.POP)
                {
                    var list = new List<Tb_Resource>();
                    var listOld = JsonConvert.DeserializeObject<List<Tb_Resource>>(TextUtil.ReadToFile(DirUtil.LabelResource));
                    // The POP request is incremental: it asks only for resources after the highest
                    // nlast stored in the previous file, and starts from 0 when there is no file.
                    var nlast = listOld != null ? listOld.Max(t => t.nlast) : 0;
                    if (listOld == null)
                        listOld = new List<Tb_Resource>();
                    // The new list starts from the mapped entries of the previous file.
                    list = EntityUtil.Mapper<Tb_Resource, Tb_Resource>(listOld);
                    var pars = new Dictionary<string, string>
                    {
                        {"nlast",$"{nlast}" },
                    };
                    result = WebDoPost(ApiUrl.POP_ResourceService_GetNlastData, pars, true, true, true);
                    if (result.Success)
                    {
                        var list1 = JsonConvert.DeserializeObject<List<Tb_Resource>>(result.Data?.ToString() ?? "");
                        if (list1.Any())
                        {
                            // Old entries whose id appears in the download are replaced. For
                            // example, old {a, b} plus downloaded {b', c} gives {a, b', c}.
                            list = list.Where(t => !list1.Any(z => z.id == t.id)).ToList();
                            list.AddRange(list1);
                        }
                    }
                    // The placeholder saved last time has no resource_type, so the image filter
                    // drops it. Only the one inserted next remains at index 0.
                    list = list.OrderByDescending(t => t.rq_edit).Where(t => t.resource_type == "image").ToList();
                    list.Insert(0, new Tb_Resource { id = "", mc = "", file_md5 = "" });

                    TextUtil.WriteToFile(DirUtil.LabelResource, JsonConvert.SerializeObject(list, "", false, false), true);
                    var resList = list.Mapper<Tb_ResourceDownload, Tb_Resource>().Where(t => !string.IsNullOrEmpty(t.resource_path)).ToList();
                    this.DAL.ExecTransaction((conn, tran) =>
                    {
                        foreach (var t in resList)
                        {
                            conn.Delete(t, tran);
                        }
                        conn.BatchInsert(resList, 500, tran);
                    }, IsolationLevel.ReadCommitted);

                    foreach (var item in list)
                    {
                        if (list == null)
                            break;

                        var itemOld = listOld != null ? listOld.FirstOrDefault(t => t != null && t.id == item.id) : null;
                        if (itemOld != null)
                        {
                            if (itemOld.file_md5 != item.file_md5 && !string.IsNullOrEmpty(itemOld.file_md5) && !string.IsNullOrEmpty(item.file_md5))
                            {
                                var f0 = DirUtil.ResourceDir + itemOld.id;
                                if (!string.IsNullOrEmpty(f0) && IsFileName(itemOld.id) && File.Exists(f0))
                                {
                                    try
                                    {
                                        File.Delete(f0);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        var f = DirUtil.ResourceDir + item.id;
                        if (bw == null && !string.IsNullOrEmpty(item.resource_path) && IsFileName(item.id) && !System.IO.File.Exists(f))
                        {
                            try
                            {
                                DoDownload(item.resource_path, f);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 资源文件下载
        /// </summary>
        public BaseResult DownloadResources(BackgroundWorker bw)
        {
            var result = new BaseResult { Success = true };

            try
            {
                // The queue holds the Tb_ResourceDownload rows written by SyncResources. Rows are
                // removed only after their file is downloaded.
                var list = DAL.QueryList<Tb_ResourceDownload>();
                var list1 = new List<string>();
                // Collects every ResourceId used in the current POP user's saved templates, so
                // those resources are fetched first.
                if (File.Exists(DirUtil.LabelTemplate))
                {
                    var json_bf = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    var list_bf = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(json_bf);
                    var list_cur = list_bf.Where(t => t.IdMasterUser == LoginInfo_POP.id_masteruser);
                    foreach (var item in list_cur)
                    {
                        var list2 = item.DesignFile.Where(t => t.ResourceId != null);
                        foreach (var t in list2)
                        {
                            list1.Add(t.ResourceId);
                        }
                    }
                }
                // Priority order: rows with res_type 1 or referenced by a template, by id
                // descending, then all remaining rows by id descending.
                var lstNew = list.Where(t => t.res_type == 1 || list1.Any(z => z == t.id)).OrderByDescending(t => t.id);
                var lstOld = list.Except(lstNew).OrderByDescending(t => t.id);
                var list_ful = (lstNew.Union(lstOld)).ToList();

                var list2_z = new List<Tb_ResourceDownload>();
                int i = 0;
                // Only rows with a path, a plain file-name id and no existing local file are
                // queued.
                foreach (var t in list_ful.Where(t => !string.IsNullOrEmpty(t.resource_path) && IsFileName(t.id)))
                {
                    var f = DirUtil.ResourceDir + t.id;
                    if (!System.IO.File.Exists(f))
                        list2_z.Add(t);
                }
                int count = list2_z.Count < 1 ? 1 : list2_z.Count;
                foreach (var t in list2_z)
                {
                    var f = DirUtil.ResourceDir + t.id;
                    // Existence is checked again right before downloading, because an earlier
                    // entry in the loop may already have written the same file.
                    if (System.IO.File.Exists(f))
                        continue;
                    var f1 = FileUtil.GetFile(t.id);
                    var percent = (i / (decimal)count * 100).Digit(2);
                    var mc = t.mc.StringTruncat(10, "...");
                    // bw must not be null here. A null worker throws, and the outer catch turns
                    // that into a failed result.
                    bw.ReportProgress((int)percent, "正在同步资源".ToLang() + $"[{mc}]{percent}%");
                    try
                    {
                        // A row leaves the queue only after a successful download, so failed files
                        // are tried again on the next run. Per-file exceptions are ignored.
                        if (DoDownload(t.resource_path, f))
                        {
                            DAL.Delete(t);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    i++;
                }
                bw.ReportProgress(100, "资源同步完成".ToLang() + "......");
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 订单标题栏下载
        /// </summary>
        public BaseResult SyncBillTitles(BackgroundWorker bw)
        {
            var result = new BaseResult { Success = true };

            try
            {
                // Only PUtil.TYPE CHST loads bill titles; every other type returns success.
                if (PUtil.TYPE == PTYPE.CHST)
                {
                    var pars = new Dictionary<string, string>
                    {
                        {"id_merchant",this.id_masteruser },
                        {"id_user",this.id_user },
                        {"proceName","p_s_labelsource" },
                        {"query1","querytype:prog" },
                    };
                    // Calls the stored procedure p_s_labelsource with "querytype:prog" through the
                    // generic custom-query endpoint.
                    result = DoPost(ApiUrl.ExternalService_CustomQuery, pars, true);
                    if (result.Success && result.Data != null)
                    {
                        var dy = JsonConvert.DeserializeObject<ProcResult<object>>(result.Data.ToString());
                        if (dy == null)
                            return result;
                        // List1 is serialized again and read back as an array of name/id pairs;
                        // fields other than name and id are ignored.
                        var data = JsonConvert.SerializeObject(dy.rList.List1, "", false, false);
                        var ads = new[] { new { name = "", id = "" } };
                        ads = JsonConvert.DeserializeAnonymousType(data, ads);
                        if (ads == null)
                            return result;
                        var kv = new List<KeyValue>();
                        foreach (var item in ads)
                        {
                            // name becomes mc and id becomes bm of each KeyValue.
                            kv.Add(new KeyValue { mc = item.name, bm = item.id });
                        }

                        // The caller gets the KeyValue list as JSON in result.Data, and the same
                        // text is saved to DirUtil.BillTitle.
                        result.Data = JsonConvert.SerializeObject(kv, "", false, false);
                        TextUtil.WriteToFile(DirUtil.BillTitle, result.Data?.ToString() ?? "", true);
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Returns true only for a non-empty name other than "." or ".." that contains no invalid
        /// file-name character. For example, "a/b" is rejected.
        /// </summary>
        private static bool IsFileName(string name)
        {
            return !string.IsNullOrEmpty(name) && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
        /// <summary>
        /// Merges a staging table into its target. It returns the number of rows inserted, and
        /// reports 100% progress with that count.
        /// </summary>
        private int Add(string table_name, string im_from, string im_filter, string table_mc, BackgroundWorker bw)
        {
            var res = 0;
            // Delete must run before insert. If the order were reversed, the exists() filter would
            // also match the rows just inserted and remove them.
            var sql_del = $"delete from {table_name} where exists(select * from {im_from} where {im_filter});";
            // The insert uses select *, so the staging table must have the same columns in the
            // same order as the target. AddRange ensures this by creating the staging table from
            // the target.
            var sql_add = $"insert into {table_name} select * from {im_from};";
            var sql_del_tmp = $"delete from {im_from};";
            // All three statements run in one transaction, so the target never keeps a half-merged
            // state while the staging table is still full.
            this.DAL.ExecTransaction((conn, tran) =>
            {
                conn.Execute(sql_del, tran);
                res = conn.Execute(sql_add, tran);
                conn.Execute(sql_del_tmp, tran);
            }, IsolationLevel.ReadCommitted);
            bw?.ReportProgress(100, $"导入正式表成功[{table_mc}]({res})");
            return res;
        }
        /// <summary>
        /// Inserts every row of dt into the table named by dt.TableName, or into its _tmp copy when
        /// tmp is true. It returns the row count, or 0 after a rollback.
        /// </summary>
        private int AddRange(DataTable dt, bool tmp, BackgroundWorker bw)
        {
            var tableName = dt.TableName.ToLower();
            var tableMc = dt.Namespace;
            if (tmp)
            {
                tableName = tableName + "_tmp";
                // "create table ... as select *" copies the rows as well as the columns, so the
                // staging table is emptied right after being created or reused.
                this.DAL.Execute("create table if not exists " + tableName + " as select * from " + dt.TableName + ";", null);
                this.DAL.Execute("delete from " + tableName + ";", null);
            }
            var sb1 = new StringBuilder();
            // The where 1=0 query returns no rows, only the column list of the destination table.
            var dt1 = this.DAL.GetDataTable("select * from " + tableName + " where 1=0;");
            foreach (DataColumn dc in dt1.Columns)
            {
                sb1.Append("," + dc.ColumnName);
            }
            // The column list is wrapped in commas, for example ",id,mc,id_shop,", so the check
            // below matches whole names only: "id" does not match inside ",id_shop,".
            sb1.Append(",");

            var sb = new StringBuilder();
            var sb2 = new StringBuilder();
            var sbv = new StringBuilder();
            var sqlPars = new List<SQLiteParameter>();
            int cc = 0;

            var conn1 = this.DAL.GetConnection();
            if (conn1.State == ConnectionState.Closed)
            {
                conn1.Open();
            }
            var tran1 = conn1.BeginTransaction();
            try
            {
                int index = 0;
                int count = dt.Rows.Count < 1 ? 1 : dt.Rows.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    foreach (DataColumn item in dt.Columns)
                    {
                        // Source columns that the destination table lacks are skipped. The name
                        // comparison is case-sensitive.
                        if (!sb1.ToString().Contains("," + item.ColumnName + ","))
                            continue;
                        var val = dr[item];
                        if (item.DataType == typeof(DateTime) && val != DBNull.Value)
                        {
                            // Dates are stored as "yyyy-MM-dd HH:mm:ss" text. All other values go
                            // in as strings, and DBNull or null becomes an empty string.
                            val = Convert.ToDateTime(val).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        // Parameter names restart at @p0 for every row, because sqlPars is cleared
                        // after each insert.
                        var parName = "@p" + sqlPars.Count;
                        sqlPars.Add(new SQLiteParameter(parName, val?.ToString() ?? ""));
                        sb2.Append("," + item.ColumnName);
                        sbv.Append("," + parName);
                    }
                    // Remove(0, 1) drops the leading comma from both lists before they are placed
                    // in the statement.
                    sb.Append($"insert into {tableName}({sb2.Remove(0, 1)})values({sbv.Remove(0, 1)});");
                    sbv.Length = 0;
                    sb2.Length = 0;
                    cc++;

                    int a = -2;
                    var conn = conn1 as SQLiteConnection;
                    index++;
                    // Each row is executed as its own parameterised insert on the connection that
                    // holds tran1.
                    using (var cmd = new SQLiteCommand(conn))
                    {
                        cmd.CommandText = sb.ToString();
                        cmd.Parameters.AddRange(sqlPars.ToArray());
                        a = cmd.ExecuteNonQuery();
                    }
                    sb.Length = 0;
                    sqlPars.Clear();

                    int k = (int)(index / (decimal)count * 100);
                    bw?.ReportProgress(k, $"导入临时表成功[{tableMc}]({count}){k}%");
                }
                // The commit happens once after all rows. Any exception rolls back every row, logs
                // the message and makes the method return 0.
                tran1.Commit();
            }
            catch (Exception ex)
            {
                tran1.Rollback();
                Log.Info("AddRange=>Exception=>" + ex.Message);
                cc = 0;
            }
            return cc;
        }
        /// <summary>
        /// 获取数据交换配置表
        /// </summary>
        private IEnumerable<TableNlast> GetEdiConfig()
        {
            // Reads the sync configuration. Each row names a table, its display name and the
            // staging source and filter used by Add.
            return DAL.QueryList<TableNlast>("select table_name,table_mc,ex_sql,im_column,im_from,im_filter,link_table,update_table,sort_id from ts_project_receive");
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private BaseResult GetInit(BackgroundWorker bw)
        {
            var result = new BaseResult { Success = true };
            try
            {
                // The bulk load runs only while tb_pay is empty; once it has rows, this returns
                // success immediately.
                var payCount = Convert.ToInt32(DAL.Get("select count(1) from tb_pay;", null));
                if (payCount > 0)
                    return result;

                bw?.ReportProgress(10, "正在接收初始化数据...");

                var workDir = DirUtil.DataEdiTempDir;
                var middleDB = workDir + "dbmiddle.db";
                // The middle database starts as a copy of the live database file in the work
                // directory.
                File.Copy(DirUtil.DataBase, middleDB, true);
                var tables = GetEdiConfig();
                var sb = new StringBuilder();
                foreach (var table in tables)
                {
                    long.TryParse(DAL.Get(string.Format("select max(nlast) from {0};", table.table_name), null)?.ToString() ?? "", out long nlast);
                    // Builds one delete-plus-insert pair per table. For example, a table whose max
                    // nlast is 0 records the value nlast 0 in tablelist, replacing any earlier row
                    // for that table.
                    sb.Append(string.Format("delete from tablelist where name ='{0}';insert into tablelist (name,field,val) values('{1}','nlast',{2});", table.table_name, table.table_name, nlast));
                }
                // MiddleDAL is pointed at the copy. It is later repointed at each extracted file
                // in turn.
                MiddleDAL.DBMain = middleDB;
                var dt_schema = MiddleDAL.GetSchema();
                foreach (DataRow dr in dt_schema.Rows)
                {
                    var tableName = dr[2]?.ToString() ?? "";
                    if (tableName == "tablelist")
                        continue;
                    ((IBaseDAL)MiddleDAL).Execute("drop table " + tableName + ";", null);
                }
                // VACUUM shrinks the file after the drops, before the directory is zipped.
                MiddleDAL.VACUUM();

                // A result of zero or less means no watermark row was written, and the init is
                // aborted.
                if (((IBaseDAL)MiddleDAL).Execute(sb.ToString(), null) <= 0)
                {
                    result.Message.Clear();
                    result.Message.Add("导入中间数据库失败");
                    result.Success = false;
                    return result;
                }

                var fileName = DirUtil.DataEdiDir + "request_all.zip";
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                // The whole work directory is zipped into request_all.zip. The file is deleted
                // first so the existence check below reflects this run.
                ZipUtil.ExeComp(workDir, fileName, true);

                if (!File.Exists(fileName))
                {
                    result.Message.Clear();
                    result.Message.Add("压缩中间数据库失败");
                    result.Success = false;
                    return result;
                }
                var binaryData = new MQDataService.BinaryData();
                if (string.IsNullOrEmpty(data_url))
                {
                    result.Message.Clear();
                    result.Message.Add("未找到数据交换地址");
                    result.Success = false;
                    return result;
                }
                binaryData.Mode = "init";
                binaryData.Body = TextUtil.WriteFileToByte(fileName);
                binaryData.Length = binaryData.Body.Length;

                binaryData.DataBase = id_cyuser;
                binaryData.Branch = id_shop;
                binaryData.BranchID = binaryData.Branch;
                binaryData.AllowKey = binaryData.Branch;
                binaryData.ValidCode = id_lszd;
                binaryData.MAC = mac;
                binaryData.Extension = "zip";
                binaryData.ClientName = device_name;
                binaryData.From = "(" + binaryData.ClientName + ")";
                binaryData.Version = "V4.10";
                binaryData.DataProcess = "sqlite";
                var url = data_url + "/MQDataService.asmx";
                if (url != null && !url.Contains("http"))
                {
                    url = "http://" + url;
                }
                var service = new MQDataService.MQDataService(url);
                var result4 = service.Init(binaryData) ?? new MQDataService.BaseResult();
                // A non-Done state with no message means the package is not ready. The call is
                // retried twice, 3 seconds apart, making three calls in total, before the method
                // gives up.
                if (result4.State != ServiceState.Done && string.IsNullOrEmpty(result4.Message))
                {
                    for (int i = 1; i <= 2; i++)
                    {
                        bw.ReportProgress(10, $"正在等待初始化包({i})......");
                        System.Threading.Thread.Sleep(3000);
                        result4 = service.Init(binaryData);
                        if (result4.State == ServiceState.Done)
                            break;
                        if (i >= 2 && result4.State != ServiceState.Done)
                        {
                            result.Message.Clear();
                            result.Message.Add("正在切换其他方式同步");
                            result.Success = false;
                            return result;
                        }
                    }
                }
                else if (result4.State != ServiceState.Done && !string.IsNullOrEmpty(result4.Message))
                {
                    result.Message.Clear();
                    result.Message.Add("调用初始化失败=>" + result4.Message);
                    result.Success = false;
                    return result;
                }
                // When the call succeeds, Data holds the URL of the init package to download.
                var ul = result4.Data;
                if (string.IsNullOrEmpty(ul))
                {
                    result.Message.Clear();
                    result.Message.Add("未找到下载地址");
                    result.Success = false;
                    return result;
                }
                var fn = DirUtil.DataEdiDir + "init.zip";

                if (!DoDownload(ul, fn))
                {
                    result.Message.Clear();
                    result.Message.Add("文件下载失败");
                    result.Success = false;
                    return result;
                }
                var dirInit = DirUtil.DataEdiInitDir;
                // The old extract directory is deleted so files from an earlier run are not read
                // again.
                if (Directory.Exists(dirInit))
                    Directory.Delete(dirInit, true);
                if (!ZipUtil.ExeAllDeComp(fn, dirInit, false, true))
                {
                    result.Message.Clear();
                    result.Message.Add("文件解压失败");
                    result.Success = false;
                    return result;
                }

                foreach (var table in tables)
                {
                    DirectoryInfo di = new DirectoryInfo(dirInit);
                    DataTable dtAll = null;
                    // The package may contain several database files. For each configured table,
                    // every file is opened, files without that table are skipped, and their rows
                    // are merged into one DataTable.
                    foreach (FileInfo file in di.GetFiles("*"))
                    {
                        MiddleDAL.DBMain = file.FullName;
                        DataTable dt = null;
                        var tableName = table.table_name;
                        try
                        {
                            dt = MiddleDAL.GetDataTable("select * from " + tableName);
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                        if (dt == null || dt.Rows.Count == 0)
                            continue;
                        if (dtAll == null)
                            dtAll = dt;
                        else
                            dtAll.Merge(dt);
                    }
                    if (dtAll == null)
                        continue;
                    dtAll.TableName = table.table_name;
                    dtAll.Namespace = table.table_mc;
                    // The merged rows go to the table's _tmp staging table. The AddRange return
                    // value is not checked here.
                    AddRange(dtAll, true, bw);
                }

                bw.ReportProgress(10, "正在从临时表导入正式表...");
                // Staging and merging are split: every table is staged first, and only then is
                // each one merged with Add.
                foreach (var table in tables)
                {
                    Add(table.table_name, table.im_from, table.im_filter, table.table_mc, bw);
                }

                bw.ReportProgress(100, "初始化数据完毕");
                return result;
            }
            catch (Exception ex)
            {
                // Any exception in the bulk load is reported with the prefix "初始化出错=>".
                result.Message.Clear();
                result.Message.Add("初始化出错=>" + ex.Message);
                result.Success = false;
                return result;
            }
        }
    }
}
