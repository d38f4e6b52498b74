/*
 * Manages label templates for three product kinds (ESL, LBL and POP), choosing the branch from
 * Product.Type in most methods. Reads come from the local tb_esl_template table, with the JSON
 * cache file at DirUtil.LabelTemplate as a fallback and DataSyncBLL as the way to refill both.
 * Writes and deletes go to the server through DoPost or DoPostPop, and are followed either by a
 * resync or by rewriting the cache file. Helper lookups for categories, screen sizes, colours,
 * paper and flags read their own cache files and fetch them first when the file is missing. Upload
 * moves rows from an older ts_labelformat table into the current format through Save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.BLL
{
    /// <summary>
    /// Business logic for label templates; it relies on BaseBLL for DAL access, the posting helpers
    /// and the current user, shop and master-user ids.
    /// </summary>
    public class Ts_LabelFormatBLL : BaseBLL, ITs_LabelFormatBLL
    {
        /// <summary>
        /// Used to refill the template, category, size and colour caches; it must be set before
        /// GetList, Delete, SetDefault or the lookup methods run, because they call it without a
        /// null check.
        /// </summary>
        public IDataSyncBLL DataSyncBLL { get; set; }

        /// <summary>
        /// Loads all undeleted database rows with this id, falls back to the whole cache file when
        /// that yields nothing, optionally merges the server's copy, and then picks the entry whose
        /// ID matches.
        /// </summary>
        public async Task<Ts_LabelFormat> Get(string id, bool online = false)
        {
            List<Ts_LabelFormat> list = new List<Ts_LabelFormat>();
            // Database errors are swallowed here so that the cache file below can still supply a
            // result.
            try
            {
                var templates = DAL.QueryList<Tb_ESL_Template>(new { flag_delete = 0, id = id });
                if (templates != null)
                {
                    foreach (var item in templates)
                    {
                        list.Add(JsonConvert.DeserializeObject<Ts_LabelFormat>(item.content));
                    }
                }
            }
            catch (Exception)
            {
            }
            // The cache file is read only when the database gave no rows, so a database hit always
            // wins over the file.
            if (File.Exists(DirUtil.LabelTemplate) && !list.Any())
            {
                var con = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                list = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(con);
            }
            // Guards the case where the cache file deserialized to null, so the loops below can
            // run on an empty list.
            if (list == null)
            {
                list = new List<Ts_LabelFormat>();
            }
            if (online)
            {
                var parameter = new Dictionary<string, string>
                {
                    { "id_masteruser", id_masteruser },
                    { "id", id }
                };
                var br = await DoPost(ApiUrl.TemplateService_GetCompleteData, parameter, true, true);
                if (br.Success)
                {
                    // A missing Data becomes an empty string, and the ?? on the next line covers a
                    // null result from that.
                    var templates = JsonConvert.DeserializeObject<List<Tb_LabelTemplate>>(br.Data?.ToString() ?? "");
                    foreach (var template in templates ?? new List<Tb_LabelTemplate>())
                    {
                        var model = JsonConvert.DeserializeObject<Ts_LabelFormat>(template.content);
                        model.ID = template.id;
                        model.IdMasterUser = template.id_masteruser;
                        int xh;
                        // Xh is reduced to a whole number kept as a string; a non-numeric value
                        // such as "abc" becomes "0".
                        int.TryParse(model.Xh, out xh);
                        model.Xh = xh.ToString();
                        model.Id_Usefl_Root = template.id_usefl_root;
                        model.Id_Usefl = template.id_usefl;
                        model.Je_Buy = template.je_buy.Digit(2);
                        // Any cached entry with the same ID is replaced by the server model, which
                        // is appended at the end, and the cache file is rewritten once for each
                        // server template.
                        var listWhere = list.Where(t => t.ID != model.ID).ToList();
                        listWhere.Add(model);
                        var json = JsonConvert.SerializeObject(listWhere);
                        TextUtil.WriteToFile(DirUtil.LabelTemplate, json);
                        list = listWhere;
                    }
                }
            }
            // Null category ids become empty strings and Je_Buy is rounded to two digits, so later
            // code can compare these fields without null checks.
            foreach (var item in list)
            {
                if (item.Id_Usefl == null)
                {
                    item.Id_Usefl = string.Empty;
                }
                if (item.Id_Usefl_Root == null)
                {
                    item.Id_Usefl_Root = string.Empty;
                }
                item.Je_Buy = item.Je_Buy.Digit(2);
            }
            return list.FirstOrDefault(t => t.ID == id);
        }

        /// <summary>
        /// Builds the full template list for display: it may resync first, then reads the database,
        /// falls back to the cache file, and finally fills in defaults on every entry.
        /// </summary>
        public List<Ts_LabelFormat> GetList(bool init = false)
        {
            List<Ts_LabelFormat> list = new List<Ts_LabelFormat>();
            try
            {
                // flagInit is true when the cache file is missing or holds an empty list.
                var flagInit = false;
                if (File.Exists(DirUtil.LabelTemplate))
                {
                    var tempCon = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    var tempList = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(tempCon);
                    flagInit = tempList.Count <= 0;
                }
                else
                {
                    flagInit = true;
                }
                // A resync runs when the caller asks for it, or when the cache file is missing or
                // empty and the product type is not ESL. The sync blocks this thread until it
                // finishes; it runs on the pool, so a caller on the UI thread does not wait on
                // its own message loop.
                if (init || (flagInit && PUtil.TYPE != PTYPE.ESL))
                {
                    Task.Run(() => DataSyncBLL.SyncLabelTemplates(null)).GetAwaiter().GetResult();
                }
                try
                {
                    // Only rows with flag_delete = 0 are read; a failure inside this inner try
                    // leaves the list empty, so the file fallback below takes over.
                    var templates = DAL.QueryList<Tb_ESL_Template>(new { flag_delete = 0 });
                    if (templates != null && templates.Any())
                    {
                        foreach (var item in templates)
                        {
                            var model = JsonConvert.DeserializeObject<Ts_LabelFormat>(item.content);
                            // Rows whose content does not deserialize are skipped.
                            if (model == null) continue;
                            DateTime to_mc_time;
                            // Xh is reused to hold the edit time in a fixed sortable form; when
                            // parsing fails it holds DateTime.MinValue, "0001-01-01 00:00:00",
                            // which sorts last in the descending order below.
                            DateTime.TryParse(item.rq_edit.ToString() ?? "", out to_mc_time);
                            model.Xh = to_mc_time.ToString("yyyy-MM-dd HH:mm:ss");
                            // Columns of the table override the matching fields stored inside the
                            // content JSON, so the row's own columns are what callers see.
                            model.ID = item.id;
                            model.IdMasterUser = item.id_masteruser;
                            model.Id_Usefl_Root = item.id_usefl_root;
                            model.Id_Usefl = item.id_usefl;
                            model.Je_Buy = item.je_buy.Digit(2);
                            model.Language = item.language;
                            model.Size = item.size_template;
                            model.EslSize = item.esl_size;
                            model.EslColor = item.esl_color;
                            model.Flag_Default = item.flag_default;
                            model.Flag_Base_Model = item.flag_base_model;
                            model.Bm = item.bm;
                            model.Id_Copy = item.id_copy;
                            model.Flag_Industry = item.flag_industry;
                            // Design items without a ShowType get 1 when NotPromoteHide is set and
                            // 0 otherwise.
                            foreach (var d in model.DesignFile)
                            {
                                if (!d.ShowType.HasValue)
                                {
                                    d.ShowType = d.NotPromoteHide ? 1 : 0;
                                }
                            }
                            // These four fixed template IDs are left out of the returned list.
                            if(model.ID== "2604234000141783" || model.ID=="2604234000141784" || model.ID == "2604234000141785" || model.ID == "2610161900000001")
                            {
                                continue;
                            }
                            list.Add(model);
                        }
                        // Entries whose name contains the fixed text, or that have Flag_Default =
                        // 1, come first, then all others; each group is sorted newest first by
                        // comparing the Xh strings, since "2024-05-01 …" sorts after "2023-12-31
                        // …".
                        var model_new = list.Where(t => t.Name.Contains("新店开业") || t.Flag_Default == 1).OrderByDescending(t => t.Xh);
                        var model_orther = list.Except(model_new).OrderByDescending(t => t.Xh);
                        list = model_new.Union(model_orther).ToList();
                    }
                }
                catch (Exception)
                {
                }
                // Cache-file fallback used when the database gave nothing or failed; here only the
                // name text decides the leading group, not Flag_Default.
                if (File.Exists(DirUtil.LabelTemplate) && !list.Any())
                {
                    var con = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    list = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(con);
                    foreach (var model in list)
                    {
                        DateTime to_mc_time;
                        // Cached Xh values are parsed and rewritten in the same date form, so the
                        // ordering below compares like with like.
                        DateTime.TryParse(model.Xh, out to_mc_time);
                        model.Xh = to_mc_time.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    var model_new = list.Where(t => t.Name.Contains("新店开业")).OrderByDescending(t => t.Xh);
                    var model_orther = list.Except(model_new).OrderByDescending(t => t.Xh);
                    list = model_new.Union(model_orther).ToList();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            // Covers a cache file that deserialized to null.
            if (list == null)
            {
                list = new List<Ts_LabelFormat>();
            }
            // Entries with an empty EslSize get "10.1", and numeric sizes are reformatted with
            // "0.##", so "7.50" becomes "7.5" and "4.00" becomes "4".
            list = list.Select((x, index) =>
            {
                if (string.IsNullOrEmpty(x.EslSize)) x.EslSize = "10.1";
                if (!string.IsNullOrEmpty(x.EslSize) && x.EslSize.IsNumeric())
                {
                    decimal val;
                    decimal.TryParse(x.EslSize, out val);
                    x.EslSize = val.ToString("0.##");
                }
                // Bitmap templates without a root category get a fixed id, the same id that
                // GetCategory relabels.
                if (string.IsNullOrEmpty(x.Id_Usefl_Root) && x.Type == Ts_LabelFormat.TYPE.BITMAP) x.Id_Usefl_Root = "2306076100000047";
                return x;
            }).ToList();
            return list;
        }

        /// <summary>
        /// Deletes one template plus, in Standard mode, the templates whose XtId points at it; the
        /// ESL and POP branches first refuse when another template's design references it.
        /// </summary>
        public async Task<BaseResult> Delete(Ts_LabelFormat model)
        {
            var br = new BaseResult { Success = true };
            try
            {
                // The cache file is the starting list for every branch; the ESL branch replaces it
                // with database rows when the query returns a list.
                List<Ts_LabelFormat> list = null;
                if (File.Exists(DirUtil.LabelTemplate))
                {
                    var con = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    list = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(con);
                }
                if (list == null)
                {
                    list = new List<Ts_LabelFormat>();
                }
                if (Product.Type == PCLASS.ESL)
                {
                    // 获取模板
                    var templates = DAL.QueryList<Tb_ESL_Template>(new { flag_delete = 0 });
                    if (templates != null)
                    {
                        list.Clear();
                        foreach (var item in templates)
                        {
                            list.Add(JsonConvert.DeserializeObject<Ts_LabelFormat>(item.content));
                        }
                    }
                    // 判断是否被使用（检查价签中使用了小图）
                    if (list.Count > 0)
                    {
                        // A template counts as in use when any design item of any loaded template
                        // has ItemLabelId equal to this ID; the name of the first such template is
                        // added to the message.
                        var extModel = list.FirstOrDefault(t => t.DesignFile.Any(z => z.ItemLabelId == model.ID));
                        if (extModel != null)
                        {
                            br.Success = false;
                            br.Message.Add("此商品模板已被价签引用".ToLang() + "【" + extModel.Name + "】");
                            return br;
                        }
                    }
                    var id = model.ID;
                    // Unlike the LBL branch, this filter does not exclude the model itself, so a
                    // template whose XtId equals its own ID is appended to the joined string a
                    // second time.
                    var delXtList = list.Where(t => t != null && t.XtId == id).ToList();
                    // In Standard mode the ids are joined with commas, so deleting "A" that has
                    // children "B" and "C" sends "A,B,C" in a single request.
                    if (model.Mode == (int)GoodsLabelSelfMode.Standard && delXtList != null && delXtList.Any())
                    {
                        foreach (var item in delXtList)
                        {
                            id = id + "," + item.ID;
                        }
                    }
                    var parameter = new Dictionary<string, string>
                    {
                        { "id", id},
                        { "id_masteruser", id_masteruser},
                        { "id_user", id_user}
                    };
                    br = await DoPost(ApiUrl.TemplateService_Delete, parameter, true, true);
                    // After the server delete, the local data is refreshed by a resync rather than
                    // by editing the cache file.
                    await DataSyncBLL.SyncLabelTemplates(null);
                }
                else if (Product.Type == PCLASS.LBL)
                {
                    var id = model.ID;
                    var delList = new List<Ts_LabelFormat> { model };
                    // Children are entries whose XtId is this ID, excluding the model itself, so
                    // it is not sent twice.
                    var delXtList = list.Where(t => t != null && t.XtId == id && t.ID != id).ToList();
                    if (model.Mode == (int)GoodsLabelSelfMode.Standard && delXtList != null && delXtList.Any())
                    {
                        delList.AddRange(delXtList);
                    }
                    // Each template is deleted with its own signed request, and the cache file is
                    // rewritten after each success; br ends up holding the result of the last
                    // request.
                    foreach (var item in delList)
                    {
                        var dic = new Dictionary<string, string>
                        {
                            { "id_masteruser",id_masteruser},
                            { "id_shop",id_shop},
                            { "label_mc",item.ID}
                        };
                        // The signature is computed over the three fields above and added last, so
                        // it is not part of its own input.
                        dic.Add("sign", SignUtil.SignRequest(dic, Global.SignKey));
                        br = await DoPost(ApiUrl.LabelService_Delete, dic, false, true);
                        if (br.Success)
                        {
                            list = list.Where(t => item.ID != t.ID).ToList();
                            var json = JsonConvert.SerializeObject(list);
                            TextUtil.WriteToFile(DirUtil.LabelTemplate, json);
                        }
                    }
                }
                else if (Product.Type == PCLASS.POP)
                {
                    // 判断是否被使用（检查价签中使用了小图）
                    if (list.Count > 0)
                    {
                        var extModel = list.FirstOrDefault(t => t.DesignFile.Any(z => z.ItemLabelId == model.ID));
                        if (extModel != null)
                        {
                            br.Success = false;
                            br.Message.Add("此商品模板已被【" + extModel.Name + "】引用");
                            return br;
                        }
                    }
                    var id = model.ID;
                    var delXtList = list.Where(t => t != null && t.XtId == id).ToList();
                    if (model.Mode == (int)GoodsLabelSelfMode.Standard && delXtList != null && delXtList.Any())
                    {
                        foreach (var item in delXtList)
                        {
                            id = id + "," + item.ID;
                        }
                    }
                    var parameter = new Dictionary<string, string>
                    {
                        { "id", id }
                    };
                    // The POP branch sends only the id list; user and shop ids are left to
                    // DoPostPop.
                    br = await DoPostPop(ApiUrl.POP_TemplateService_Delete, parameter, true, true, true);
                    if (br.Success)
                    {
                        // Removes every cached entry whose ID occurs as a substring of the joined
                        // id string.
                        list = list.Where(t => !id.Contains(t.ID)).ToList();
                        var json = JsonConvert.SerializeObject(list);
                        TextUtil.WriteToFile(DirUtil.LabelTemplate, json);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
                br.Success = false;
            }
            // A failure that carries no message of its own gets a generic one, so callers always
            // have text to show.
            if (!br.Success && string.IsNullOrEmpty(br.Message.FirstOrDefault()))
            {
                br.Message.Add("删除失败");
            }
            return br;
        }

        /// <summary>
        /// Sends the given templates to the server in the format for the current product kind; only
        /// the LBL branch sends one request per template and stops at the first failure.
        /// </summary>
        public async Task<BaseResult> Save(List<Ts_LabelFormat> list)
        {
            var br = new BaseResult { Success = true };
            try
            {
                if (Product.Type == PCLASS.ESL)
                {
                    List<string> ext_child_ids = new List<string>();
                    // 获取模板
                    List<Ts_LabelFormat> db_labels = GetList();
                    List<Ts_LabelFormat> all_labels = new List<Ts_LabelFormat>();
                    all_labels.AddRange(db_labels);
                    all_labels.AddRange(list);
                    List<Tb_LabelTemplate> web_list = new List<Tb_LabelTemplate>();
                    // Models are handled in descending Type order, which decides their order in
                    // the posted batch.
                    foreach (var model in list.OrderByDescending(t => t.Type))
                    {
                        var designs = model.DesignFile;
                        // sp_count is the number of design items that reference another template
                        // through ItemLabelId.
                        var sp_count = designs.Count(t => !string.IsNullOrEmpty(t.ItemLabelId));
                        Ts_LabelAttribute vmodel = designs.FirstOrDefault(t => t.LabelType == LTYPE.Video);
                        var resid = new Tb_Info_Template
                        {
                            sp_count = sp_count,
                            video_count = vmodel == null ? 0 : 1,
                            resource = new List<Resource>(),
                            video_type = vmodel == null ? 0 : (vmodel.VideoType ? 1 : 0),
                            childtemplateids = new List<ChildTemplateId>(),
                            picture = new LabelPicture(),
                            video = new LabelVideo()
                        };
                        // 子模板
                        var designList = designs.Where(t => !string.IsNullOrEmpty(t.ItemLabelId)).Select(t => t.ItemLabelId);
                        foreach (var itemlabelid in designList)
                        {
                            // A referenced id pulls in the template with that ID and every
                            // template whose XtId equals it, together with the image resources of
                            // all of them.
                            var childLabels = all_labels.Where(t => t.XtId == itemlabelid || t.ID == itemlabelid);
                            resid.childtemplateids.AddRange(childLabels.Select(t => new ChildTemplateId { id = t.ID }));
                            // 子模板中的图片
                            var res = childLabels.SelectMany(t => t.DesignFile.Where(p => p.LabelType == LTYPE.Image && !string.IsNullOrEmpty(p.ResourceId)));
                            resid.resource.AddRange(res.Select(t => new Resource { id = t.ResourceId, resource_type = "image" }));
                        }
                        // 图片
                        var designResList = designs.Where(t => !string.IsNullOrEmpty(t.ResourceId)).Select(t => t.ResourceId);
                        resid.resource.AddRange(designResList.Select(t => new Resource { id = t, resource_type = "image" }));

                        // Duplicate child ids and resource ids are collapsed, and the first
                        // occurrence of each is kept.
                        resid.childtemplateids = resid.childtemplateids.GroupBy(t => t.id).Select(t => t.First()).ToList();
                        resid.resource = resid.resource.GroupBy(t => t.id).Select(t => t.First()).ToList();

                        // 视频
                        var videoModel = designs.FirstOrDefault(t => t.LabelType == LTYPE.Video);
                        // Without a video item an all-zero rectangle is used, so the picture area
                        // below covers the whole template.
                        if (videoModel == null)
                        {
                            videoModel = new Ts_LabelAttribute
                            {
                                Height = 0,
                                X = 0,
                                Y = 0,
                                Width = 0
                            };
                        }
                        // The picture area sits under the video; for an 800×480 template with a
                        // 200-high video it starts at Y = 200 with height 280 and width 800.
                        resid.picture = new LabelPicture
                        {
                            X = 0,
                            Y = videoModel.Height,
                            Height = model.Height - videoModel.Height,
                            Width = model.Width
                        };
                        resid.video = new LabelVideo
                        {
                            X = videoModel.X,
                            Y = videoModel.Y,
                            Height = videoModel.Height,
                            Width = videoModel.Width
                        };
                        // The current master user and UI language are written into the model
                        // before it is serialized into content.
                        model.IdMasterUser = id_masteruser;
                        model.Language = LangUtil.Lang.ToWebLang();
                        var childIds = db_labels.Where(t => t.IdMasterUser == id_masteruser && t.XtId == model.ID && t.Type == Ts_LabelFormat.TYPE.STANDARD).Select(t => t.ID);
                        ext_child_ids = ext_child_ids.Union(childIds).ToList();
                        var tempalet = new Tb_LabelTemplate
                        {
                            id_father = model.Type == Ts_LabelFormat.TYPE.BITMAP ? "0" : "",
                            id = model.ID,
                            size_template = $"{model.Width}*{model.Height}",
                            id_template_type = "",
                            mc = model.Name,
                            id_usefl_root = model.Id_Usefl_Root,
                            id_usefl = model.Id_Usefl,
                            language = model.Language,
                            info_template = JsonConvert.SerializeObject(resid),
                            content = JsonConvert.SerializeObject(model),
                            id_shop = id_shop,
                            id_user = id_user,
                            id_masteruser = id_masteruser,
                            esl_color = model.EslColor + "",
                            esl_size = model.EslSize,
                            flag_base_model = model.Flag_Base_Model,
                            flag_default = model.Flag_Default,
                            bm = model.Bm,
                            id_copy = model.Id_Copy,
                            flag_industry = model.Flag_Industry
                        };
                        web_list.Add(tempalet);
                    }
                    var data = JsonConvert.SerializeObject(web_list);
                    var parameter = new Dictionary<string, string>
                    {
                        { "id_masteruser", id_masteruser},
                        { "id_user", id_user},
                        { "data", data}
                    };
                    // All ESL templates go to the server in a single request carrying the JSON
                    // array as data.
                    br = await DoPost(ApiUrl.TemplateService_Save, parameter, true, true);
                }
                else if (Product.Type == PCLASS.LBL)
                {
                    foreach (var item in list)
                    {
                        var model = item;
                        Log.Info(" model.ID " + model.ID);
                        var labelTemplate = new Tb_Label
                        {
                            id_shop = id_shop,
                            id_create = id_user,
                            id_masteruser = id_masteruser,
                            label_mc = model.ID,
                            label_data = JsonConvert.SerializeObject(model),
                            id = model.ID,
                            width = model.Width / 4,
                            height = model.Height / 4,
                            name = model.Name,
                            flag_type = model.BillCode
                        };
                        string jsonStr = JsonConvert.SerializeObject(labelTemplate);
                        // The label record is sent as a GZip-compressed string rather than plain
                        // JSON.
                        var json_param = ZipUtil.GZipCompressString(jsonStr);
                        var parameter = new Dictionary<string, string>
                        {
                            { "id_shop", id_shop},
                            { "id_masteruser", id_masteruser},
                            { "json_param", json_param},
                            { "label_mc", model.ID }
                        };
                        string sign_ignore = "";
                        // For the LBL and CYVIBEX product types the signature leaves out label_mc.
                        if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CYVIBEX)
                        {
                            sign_ignore = "label_mc";
                        }
                        var sign = SignUtil.SignRequest(parameter, Global.SignKey, sign_ignore);
                        parameter.Add("sign", sign);
                        br = await DoPost(ApiUrl.LabelService_Add, parameter, false, true);
                        // The first failed upload ends the loop and returns its result; templates
                        // after it are not sent.
                        if (!br.Success)
                        {
                            return br;
                        }
                    }
                }
                else if (Product.Type == PCLASS.POP)
                {
                    // This result is not used later in the POP branch, but the call can still
                    // trigger a resync through GetList.
                    var all_list = GetList();
                    List<Tb_LabelTemplate> listTemplate = new List<Tb_LabelTemplate>();
                    foreach (var model in list.OrderByDescending(t => t.Type))
                    {
                        var designs = model.DesignFile;
                        // POP templates carry the POP-specific master user, shop and user ids
                        // instead of the general ones.
                        model.IdMasterUser = id_masteruser_pop;
                        model.Language = LangUtil.Lang.ToWebLang();
                        var tempalet = new Tb_LabelTemplate
                        {
                            id_father = model.Type == Ts_LabelFormat.TYPE.BITMAP ? "0" : "",
                            id = model.ID,
                            size_template = $"{model.Width}*{model.Height}",
                            id_template_type = "",
                            mc = model.Name,
                            id_usefl_root = model.Id_Usefl_Root,
                            id_usefl = model.Id_Usefl,
                            language = model.Language,
                            info_template = "{}",
                            content_template = JsonConvert.SerializeObject(model),
                            id_shop = id_shop_pop,
                            id_user = id_user_pop,
                            id_masteruser = id_masteruser_pop,
                            flag_lx = model.Type == Ts_LabelFormat.TYPE.BITMAP ? "0" : "1",
                            pop_size = model.AppSize,
                            print_dir = model.Direction
                        };
                        listTemplate.Add(tempalet);
                    }
                    var data = JsonConvert.SerializeObject(listTemplate);
                    // Parsing and re-serializing with Formatting.None gives compact JSON before it
                    // is GZip-compressed.
                    var compressedJson = Newtonsoft.Json.Linq.JToken.Parse(data).ToString(Newtonsoft.Json.Formatting.None);
                    var gzip_data = GZipUtil.GZipCompressString(compressedJson);
                    var parameter = new Dictionary<string, string>
                    {
                        { "data", gzip_data}
                    };
                    br = await DoPostPop(ApiUrl.POP_TemplateService_BatchSave, parameter, true, true, true);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
                br.Success = false;
            }
            return br;
        }

        /// <summary>
        /// Returns a server-issued unique id for ESL or POP; for other product kinds, or when the
        /// request fails, it returns a new upper-case GUID.
        /// </summary>
        public async Task<string> GetId()
        {
            if (Product.Type == PCLASS.ESL)
            {
                var parameter = new Dictionary<string, string>
                {
                };
                var br = await DoPost(ApiUrl.Home_GetUniqueID, parameter, true, true);
                if (br.Success)
                {
                    return br.Data.ToString();
                }
            }
            else if (Product.Type == PCLASS.POP)
            {
                var parameter = new Dictionary<string, string>
                {
                };
                var br = await DoPostPop(ApiUrl.POP_SystemService_GetUniqueID, parameter, true, true, true);
                if (br.Success)
                {
                    return br.Data.ToString();
                }
            }
            return Guid.NewGuid().ToString().ToUpper();
        }

        /// <summary>
        /// Fetches categories when their cache file is missing, then reads that file, removes one
        /// fixed id and replaces the names of three fixed ids with localized text.
        /// </summary>
        public async Task<List<Ts_LabelCategory>> GetCategory()
        {
            if (!System.IO.File.Exists(DirUtil.LabelCategory))
            {
                await DataSyncBLL.SyncLabelCategories(null);
            }
            List<Ts_LabelCategory> list = new List<Ts_LabelCategory>();
            if (System.IO.File.Exists(DirUtil.LabelCategory))
            {
                var con = TextUtil.ReadToFile(DirUtil.LabelCategory);
                list = JsonConvert.DeserializeObject<List<Ts_LabelCategory>>(con);
                list = list.Where(t => t.id != "2306076100000045").ToList();
                // Entries are matched by id, so the renaming holds whatever names the server sent
                // for them.
                if (list != null && list.Count > 0) list = list.Select((x, index) =>
                 {
                     if (x.id == "2306076100000046") x.mc = "节日节气".ToLang();
                     if (x.id == "2306076100000047") x.mc = "日常".ToLang();
                     if (x.id == "2306076100000048") x.mc = "POP促销".ToLang();

                     return x;
                 }).ToList();
            }
            return list;
        }

        /// <summary>
        /// Returns screen sizes from their cache file, fetched first if missing, sorted by the
        /// leading number in size, with an "all" entry placed first.
        /// </summary>
        public async Task<List<Tb_Esl_Type_Epd>> GetEslSize()
        {
            if (!System.IO.File.Exists(DirUtil.ScreenSize))
            {
                await DataSyncBLL.SyncEpdSizes(null);
            }
            List<Tb_Esl_Type_Epd> list = new List<Tb_Esl_Type_Epd>();
            if (System.IO.File.Exists(DirUtil.ScreenSize))
            {
                var con = TextUtil.ReadToFile(DirUtil.ScreenSize);
                list = JsonConvert.DeserializeObject<List<Tb_Esl_Type_Epd>>(con);
                // The primary key is the whole-number part of the numeric prefix, and the
                // secondary key is the full prefix; "2.13", "2.9", "10.2" and "abc" get the keys
                // 2, 2, 10 and 0, so the order is "abc", "2.13", "2.9", "10.2".
                list = list.OrderBy(t => {
                    var text = t.size ?? "";
                    int i = 0;
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
                    decimal val;
                    return i > 0 && decimal.TryParse(text.Substring(0, i), out val) ? Math.Truncate(val) : 0;
                }).ThenBy(t => {
                    var text = t.size ?? "";
                    int i = 0;
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
                    decimal val;
                    return i > 0 && decimal.TryParse(text.Substring(0, i), out val) ? val : 0;
                }).ToList();
                // The "all" entry has only mc set and is inserted after sorting, so it stays at
                // index 0.
                list.Insert(0, new Tb_Esl_Type_Epd { mc = "全部".ToLang() });
                // Numeric size and mc values are shortened with "0.##", for example "2.90" to
                // "2.9".
                list = list.Select((x, index) =>
                {
                    if (!string.IsNullOrEmpty(x.size) && x.size.IsNumeric())
                    {
                        decimal val;
                        decimal.TryParse(x.size, out val);
                        x.size = val.ToString("0.##");
                    }
                    if (!string.IsNullOrEmpty(x.mc) && x.mc.IsNumeric())
                    {
                        decimal val;
                        decimal.TryParse(x.mc, out val);
                        x.mc = val.ToString("0.##");
                    }
                    return x;
                }).ToList();
            }
            return list;
        }

        /// <summary>
        /// Same fetch-if-missing pattern as GetEslSize, without sorting; an "all" entry is placed
        /// first.
        /// </summary>
        public async Task<List<Tb_Esl_Type_Epd>> GetEslColor()
        {
            if (!System.IO.File.Exists(DirUtil.EslColor))
            {
                await DataSyncBLL.SyncEpdColors(null);
            }
            List<Tb_Esl_Type_Epd> list = new List<Tb_Esl_Type_Epd>();
            if (System.IO.File.Exists(DirUtil.EslColor))
            {
                var con = TextUtil.ReadToFile(DirUtil.EslColor);
                list = JsonConvert.DeserializeObject<List<Tb_Esl_Type_Epd>>(con);
                list.Insert(0, new Tb_Esl_Type_Epd { mc = "全部".ToLang() });
            }
            return list;
        }

        /// <summary>
        /// 将旧数据转移到API服务器中
        /// </summary>
        /// <returns></returns>
        public async Task<BaseResult> Upload()
        {
            // The result stays successful whatever happens below; a row whose save failed simply
            // stays unmarked and is tried again on the next call.
            var br = new BaseResult { Success = true };
            try
            {
                // The migration runs only when the older ts_print_config table exists in the
                // SQLite database.
                var extDb = DAL.Get("select count(1) from sqlite_master where type = 'table' and name = 'ts_print_config'");
                int _extDb;
                int.TryParse(extDb?.ToString() ?? "", out _extDb);
                if (_extDb > 0)
                {
                    // 打印配置
                    var config = DAL.GetItem<Ts_Print_Config>(new { address = "400" });
                    if (config != null)
                    {
                        // The old template id and printer name are copied into the ini file only
                        // when no value is stored there yet, so later choices are not overwritten.
                        if (!string.IsNullOrEmpty(config.id_template) && string.IsNullOrEmpty(BaseUtil.ini.GetValue(Global.Remember, "LabelID")))
                        {
                            BaseUtil.ini.SetValue(Global.Remember, "LabelID", config.id_template);
                        }
                        if (!string.IsNullOrEmpty(config.printername) && string.IsNullOrEmpty(BaseUtil.ini.GetValue(Global.Remember, "PrinterName")))
                        {
                            BaseUtil.ini.SetValue(Global.Remember, "PrinterName", config.printername);
                        }
                    }
                    // 模板
                    var list = DAL.QueryList<Ts_LabelFormat_Old>("select * from ts_labelformat where flag_default <> 2");
                    foreach (var ro in list)
                    {
                        bool UnitConvert = false;
                        var desgin = JsonConvert.DeserializeObject<List<Ts_LabelAttribute_Old>>(ro.Designfile);
                        var designfile = new List<Ts_LabelAttribute>();
                        foreach (var item in desgin)
                        {
                            // Each old design item becomes a new attribute; items with Border
                            // "none_border" become dashed plain labels, the "barcode" field
                            // becomes a barcode, and all others become text.
                            var ssssModel = new Ts_LabelAttribute
                            {
                                Angle = item.Angle,
                                BackColor = Color.White,
                                BarcodeFormat = item.BarcodeFormat,
                                Border = item.Border == "none_border" ? ButtonBorderStyle.Dashed : ButtonBorderStyle.Solid,
                                DateTimeFormat = "yyyy-MM-dd",
                                DecimalPoint = 0,
                                DecimalPosition = 0,
                                DecimalSize = item.FontSize,
                                Dock = DockStyle.None,
                                ExpirationDateFormat = "yyyy-MM-dd",
                                ExpirationDateType = "1",
                                FontFamily = item.FontFamily,
                                FontSize = item.FontSize,
                                FontStyle = item.FontStyle == "1" ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular,
                                ForeColor = Color.Black,
                                Height = item.Height,
                                ItemLabelId = "",
                                LabelField = item.LabelField,
                                LabelName = item.LabelName,
                                LabelType = item.Border == "none_border" ? LTYPE.Label : (item.LabelField == "barcode" ? LTYPE.Barcode : LTYPE.Text),
                                NotPromoteHide = false,
                                ResourceId = "",
                                TabIndex = item.TabIndex,
                                TextAlign = item.TextAlign == 1 ? StringAlignment.Near : (item.TextAlign == 3 ? StringAlignment.Center : StringAlignment.Far),
                                VideoType = false,
                                Width = item.Width,
                                X = item.X,
                                Y = item.Y
                            };
                            // The three "_jin" fields lose that suffix, and the template is then
                            // flagged to convert units.
                            if (item.LabelField == "dw_jin" || item.LabelField == "dj_ls_jin" || item.LabelField == "dj_hy_jin")
                            {
                                UnitConvert = true;
                                ssssModel.LabelField = item.LabelField.Replace("_jin", "");
                            }
                            designfile.Add(ssssModel);
                        }
                        var model = new Ts_LabelFormat
                        {
                            BackColor = Color.White,
                            Bm = ro.Bm,
                            BottomMargin = ro.Bottom_margin.ToInt(),
                            ColumnNum = ro.Column_num.ToInt(),
                            ColumnSpacing = ro.Column_spacing.ToInt(),
                            ConvertUnit = UnitConvert || ro.UnitConvert == "1",
                            DesignFile = designfile,
                            FlagDefault = 0,
                            Height = ro.Height.ToInt(),
                            ID = ro.ID,
                            IdMasterUser = id_masteruser,
                            Id_Usefl = "",
                            Id_Usefl_Root = "",
                            Je_Buy = 0,
                            LeftMargin = ro.Left_margin.ToInt(),
                            Name = ro.Name,
                            PrinterName = ro.Printername,
                            RightMargin = ro.Right_margin.ToInt(),
                            RowNum = ro.Row_num.ToInt(),
                            RowSpacing = ro.Row_spacing.ToInt(),
                            TopMargin = ro.Top_margin.ToInt(),
                            Type = Ts_LabelFormat.TYPE.STANDARD,
                            Width = ro.Width.ToInt(),
                            Xh = ro.Xh
                        };
                        // One fixed legacy ID is stored under a different fixed ID.
                        if (model.ID == "14ACA2A4-AB23-4903-913F-31FE98E81C92")
                        {
                            model.ID = "15ACA2A4-AB23-4903-913F-31FE98E81C92";
                        }
                        // The row is marked as moved only when Save reports success.
                        var saveBr = await Save(new List<Ts_LabelFormat> { model });
                        if (!saveBr.Success)
                        {
                            continue;
                        }
                        // Setting flag_default to "2" excludes the row from the query above on
                        // later runs.
                        ro.Flag_default = "2";
                        DAL.Update(ro);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return br;
        }

        /// <summary>
        /// Returns the cached paper list, or an empty list when the file is missing or cannot be
        /// read.
        /// </summary>
        public List<Tb_Label_Paper> GetPaper()
        {
            var list = new List<Tb_Label_Paper>();
            try
            {
                if (File.Exists(DirUtil.LabelPaper))
                {
                    var paperCon = TextUtil.ReadToFile(DirUtil.LabelPaper);
                    list = JsonConvert.DeserializeObject<List<Tb_Label_Paper>>(paperCon);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return list;
        }

        /// <summary>
        /// Uploads the file named in ht for the given id and, on success, replaces Data with the
        /// url field of the response.
        /// </summary>
        public async Task<BaseResult> UploadPop(Hashtable ht)
        {
            var br = new BaseResult { Success = true };
            try
            {
                // string.Format turns a missing key or null value into an empty string instead of
                // throwing.
                var fileName = string.Format("{0}", ht["fileName"]);
                var id = string.Format("{0}", ht["id"]);
                var parameter = new Dictionary<string, string>
                {
                    { "id", id}
                };
                br = await DoUpload(ApiUrl.POP_PosterService_Upload, parameter, fileName);
                if (br.Success)
                {
                    var brModel = new { url = "" };
                    brModel = JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), brModel);
                    br.Data = brModel.url;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return br;
        }

        /// <summary>
        /// Empties both local tables; errors are swallowed, so a failure leaves whatever rows
        /// remain.
        /// </summary>
        public void ClearTemplate()
        {
            try
            {
                DAL.Execute("delete from tb_esl_template;");
                DAL.Execute("delete from tb_resource;");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The request is made only for ESL with the EPD edition; otherwise a failed result with no
        /// message is returned.
        /// </summary>
        public async Task<BaseResult> GetDefault(string id)
        {
            var br = new BaseResult { Success = false };
            if (Product.Type == PCLASS.ESL && EditionConfig.STYPE == ESLTYPE.EPD)
            {
                var parameter = new Dictionary<string, string>
                {
                    { "id", id },
                    { "id_masteruser", id_masteruser },
                    { "id_user", id_user}
                };
                br = await DoPost(ApiUrl.TemplateService_GetDefault, parameter, true, true);
            }
            return br;
        }

        /// <summary>
        /// After a successful or failed server call in the ESL/EPD case, templates are resynced so
        /// that the default flag is reflected locally.
        /// </summary>
        public async Task<BaseResult> SetDefault(string id)
        {
            var br = new BaseResult { Success = false };
            if (Product.Type == PCLASS.ESL && EditionConfig.STYPE == ESLTYPE.EPD)
            {
                var parameter = new Dictionary<string, string>
                {
                    { "id", id },
                    { "id_masteruser", id_masteruser },
                    { "id_user", id_user}
                };
                br = await DoPost(ApiUrl.TemplateService_SetDefault, parameter, true, true);
                await DataSyncBLL.SyncLabelTemplates(null);
            }
            // A generic success or failure message is added only when the result carries no
            // message of its own.
            var msg = br.Message.FirstOrDefault();
            if (string.IsNullOrEmpty(msg))
            {
                if (br.Success)
                {
                    br.Message.Clear();
                    br.Message.Add("设置成功");
                }
                else
                {
                    br.Message.Clear();
                    br.Message.Add("设置失败");
                }
            }
            return br;
        }

        /// <summary>
        /// Stores the shop's currency symbol in Global and the currency digit settings in
        /// ConfigUtil; the returned result is that of the second request only.
        /// </summary>
        public async Task<BaseResult> GetShopParam()
        {
            var parameter = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser},
                { "id_shop", id_shop },
                { "parmcode", "currency_symbol" }
            };
            var br = await DoPost(ApiUrl.SystemService_GetShopParam, parameter, true, false);
            if (br.Success)
            {
                var res = JsonConvert.DeserializeObject<Ts_Parm>(br.Data.ToString());
                var currency_symbol = res?.parmvalue;
                // The symbol is set only when the first request succeeds, and it becomes null if
                // Data deserializes to null.
                Global.CurrencySymbol = currency_symbol;
            }
            // The same dictionary is reused empty, so the digit request is sent with no parameters
            // of its own.
            parameter.Clear();
            br = await DoPost(ApiUrl.SystemService_GetCurrencyDigit, parameter, true, false);
            if (br.Success)
            {
                List<CurrencyDigitModel> list = JsonConvert.DeserializeObject<List<CurrencyDigitModel>>(br.Data.ToString());
                if(list!=null) ConfigUtil.CurrencyDigit = list;
            }
            return br;
        }
        /// <summary>
        /// Returns null when the request fails; on success an "all" entry with null listdata is
        /// placed first.
        /// </summary>
        public async Task<List<Ts_Flag>> GetFlagList()
        {
            List<Ts_Flag> list = null;
            var parameter = new Dictionary<string, string>
            {
                { "listcode", "industry_version"}
            };
            var br = await DoPost(ApiUrl.SystemService_GetFlagList, parameter, true, false);
            if (br.Success)
            {
                list = JsonConvert.DeserializeObject<List<Ts_Flag>>(br.Data?.ToString() ?? "");
                list.Insert(0, new Ts_Flag { listdata = null, listdisplay = "全部".ToLang() });
            }
            return list;
        }
    }
}
