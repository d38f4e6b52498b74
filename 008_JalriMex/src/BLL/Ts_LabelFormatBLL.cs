/*
 * Manages label and poster templates across three stores: rows in a local database table, a JSON
 * file at DirUtil.LabelTemplate, and a remote service. Get and GetList read database rows first
 * and fall back to the file. GetList and GetCategory first trigger a DataSyncBLL sync when their
 * file is missing or empty. Save and Delete branch on Product.Type: ESL and POP send batch
 * requests to template services, while LBL posts one signed request per template and, on delete,
 * rewrites the file itself. Upload migrates rows from an older table by routing each one through
 * Save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Newtonsoft.Json.Linq;

namespace JalriMex.BLL
{
    /// <summary>
    /// Members not declared here, such as DAL, DoPost, WebDoPost, DoUpload, Log and the
    /// id_masteruser, id_user and id_shop values, come from BaseBLL and are shared by every method
    /// below.
    /// </summary>
    public class Ts_LabelFormatBLL : BaseBLL, ITs_LabelFormatBLL
    {
        /// <summary>
        /// Must be assigned before GetList, Delete (ESL) or GetCategory run, because those methods
        /// call its sync methods without a null check.
        /// </summary>
        public IDataSyncBLL DataSyncBLL { get; set; }

        /// <summary>
        /// Used only by Save on the ESL branch, and only when the remembered STYPE setting equals
        /// "EPD".
        /// </summary>
        public IEpdTemplateBLL InkTemplateBLL { get; set; }

        /// <summary>
        /// Returns the template whose ID equals id, or null when no source holds it. Database rows
        /// are read first, the file is read only when the database gave nothing, and with online
        /// set the server copy replaces the same ID in the file.
        /// </summary>
        public Ts_LabelFormat Get(string id, bool online = false)
        {
            var list = new List<Ts_LabelFormat>();
            try
            {
                // The filter matches rows whose value column equals id and that are not flagged
                // deleted. Each model's ID comes from its stored JSON content, not from the row.
                var listLocal = this.DAL.QueryList<Tb_ESL_Template>(new { flag_delete = 0, value = id });
                if (listLocal != null)
                {
                    foreach (Tb_ESL_Template item in listLocal)
                    {
                        list.Add(JsonConvert.DeserializeObject<Ts_LabelFormat>(item.content));
                    }
                }
            }
            catch (Exception)
            {
            }

            // The file is a fallback only. If the database yielded even one template, the file is
            // not read at all.
            if (File.Exists(DirUtil.LabelTemplate) && !list.Any())
            {
                var jsonStr = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                list = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(jsonStr);
            }

            // Deserializing a file that contains "null" returns null, so the list is reset to keep
            // the loops below from failing.
            if (list == null)
            {
                list = new List<Ts_LabelFormat>();
            }

            #region 在线获取商品标签模板信息
            if (online)
            {
                // The server is asked only for this id, but the result is merged into the full
                // list from the file or database.
                var dict = new Dictionary<string, string> { { "id_masteruser", id_masteruser }, { "id", id } };
                var result = DoPost(ApiUrl.TemplateService_GetCompleteData, dict);
                if (result.Success)
                {
                    // A null Data yields an empty string, which deserializes to null and is
                    // treated as an empty list.
                    var eslTempList = JsonConvert.DeserializeObject<List<Tb_LabelTemplate>>(result.Data?.ToString() ?? "");
                    foreach (var eslTemp in eslTempList ?? new List<Tb_LabelTemplate>())
                    {
                        var model = JsonConvert.DeserializeObject<Ts_LabelFormat>(eslTemp.content);
                        model.ID = eslTemp.id;
                        model.IdMasterUser = eslTemp.id_masteruser;
                        // A non-numeric Xh parses to 0, so "abc" becomes "0" while "12" stays
                        // "12".
                        int.TryParse(model.Xh, out var xh);
                        model.Xh = xh.ToString();
                        model.Id_Usefl_Root = eslTemp.id_usefl_root;
                        model.Id_Usefl = eslTemp.id_usefl;
                        model.Je_Buy = eslTemp.je_buy.Digit();
                        // Replaces any existing entry with the same ID. The file is rewritten
                        // after every server template, so each step is persisted even if a later
                        // one throws.
                        var save = list.Where(t => t.ID != model.ID).ToList();
                        save.Add(model);
                        var saveStr = JsonConvert.SerializeObject(save, "", false, false);
                        TextUtil.WriteToFile(DirUtil.LabelTemplate, saveStr);
                        list = save;
                    }
                }
            }
            #endregion

            // Normalizes every template so callers never see a null Id_Usefl or Id_Usefl_Root, and
            // Je_Buy is passed through Digit in each path.
            foreach (Ts_LabelFormat item in list)
            {
                if (item.Id_Usefl == null)
                {
                    item.Id_Usefl = string.Empty;
                }
                if (item.Id_Usefl_Root == null)
                {
                    item.Id_Usefl_Root = string.Empty;
                }
                item.Je_Buy = item.Je_Buy.Digit();
            }
            var result1 = list.FirstOrDefault(t => t.ID == id);
            return result1;
        }

        /// <summary>
        /// Returns all templates sorted for display. When init is true or the file is missing or
        /// empty, the server is synced first so the database and file are filled before reading.
        /// </summary>
        public List<Ts_LabelFormat> GetList(bool init = false)
        {
            var list = new List<Ts_LabelFormat>();
            try
            {
                var fileNoData = false;
                if (File.Exists(DirUtil.LabelTemplate))
                {
                    var jsonStr = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    var tempList = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(jsonStr);
                    // A file holding an empty array counts the same as a missing file and triggers
                    // a sync.
                    fileNoData = tempList.Count <= 0;
                }
                else
                {
                    fileNoData = true;
                }
                if (init || fileNoData)
                {
                    DataSyncBLL.SyncLabelTemplates();
                }
                try
                {
                    // Unlike Get, each row's id, owner, usage fields, price and language overwrite
                    // the values inside its JSON content. Xh is reused to hold the edit time.
                    var listLocal = this.DAL.QueryList<Tb_ESL_Template>(new { flag_delete = 0 });
                    if (listLocal != null && listLocal.Any())
                    {
                        foreach (var item in listLocal)
                        {
                            var model = JsonConvert.DeserializeObject<Ts_LabelFormat>(item.content);
                            DateTime.TryParse($"{item.rq_edit}", out var dt);
                            // The fixed "yyyy-MM-dd HH:mm:ss" format makes the string sort below
                            // match time order. For example, "2021-03-05 10:00:00" sorts after
                            // "2020-12-31 23:59:59". A row whose edit time fails to parse gets
                            // DateTime.MinValue, "0001-01-01 00:00:00", and sorts last.
                            model.Xh = dt.ToString("yyyy-MM-dd HH:mm:ss");
                            model.ID = item.id;
                            model.IdMasterUser = item.id_masteruser;
                            model.Id_Usefl_Root = item.id_usefl_root;
                            model.Id_Usefl = item.id_usefl;
                            model.Je_Buy = item.je_buy.Digit();
                            model.Language = item.language;
                            list.Add(model);
                        }
                        // Templates whose Name contains the fixed text come first, newest first,
                        // followed by all others, newest first. Union keeps that order and drops
                        // items already taken.
                        var newList = list.Where(t => t.Name.Contains("新店开业")).OrderByDescending(t => t.Xh).ToList();
                        var newList2 = list.Except(newList).OrderByDescending(t => t.Xh);
                        list = newList.Union(newList2).ToList();
                    }
                }
                catch (Exception)
                {
                }

                // Reached only when the database produced nothing or its read threw. The file's Xh
                // values are reformatted the same way so that the sort behaves identically.
                if (File.Exists(DirUtil.LabelTemplate) && !list.Any())
                {
                    var jsonStr = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    list = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(jsonStr);
                    foreach (var item in list)
                    {
                        DateTime.TryParse($"{item.Xh}", out var dt);
                        item.Xh = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    var newList = list.Where(t => t.Name.Contains("新店开业")).OrderByDescending(t => t.Xh).ToList();
                    var newList2 = list.Except(newList).OrderByDescending(t => t.Xh);
                    list = newList.Union(newList2).ToList();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the sync, is logged, and the templates gathered
                // so far are still returned.
                Log.Info($"GetList=>Exception=>{ex.Message}");
            }
            if (list == null)
            {
                list = new List<Ts_LabelFormat>();
            }

            // Templates of Type 1 with no root usage category are given one fixed root id before
            // returning.
            foreach (var t in list)
            {
                if (string.IsNullOrEmpty(t.Id_Usefl_Root) && t.Type == 1)
                {
                    t.Id_Usefl_Root = "2306076100000047";
                }
            }
            return list;
        }

        /// <summary>
        /// Deletes a template on the server for the current product type. When model.Mode is 0, its
        /// children, meaning templates whose XtId equals model.ID, are deleted with it. Deletion is
        /// refused while another template's design still points at model.ID.
        /// </summary>
        public BaseResult Delete(Ts_LabelFormat model)
        {
            var result = new BaseResult { Success = true };
            try
            {

                // The file list is the source for the LBL and POP branches. For ESL it is replaced
                // by database rows whenever the query returns a list, even an empty one.
                var list = new List<Ts_LabelFormat>();
                if (File.Exists(DirUtil.LabelTemplate))
                {
                    var jsonStr = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    list = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(jsonStr);
                }
                if (list == null)
                {
                    list = new List<Ts_LabelFormat>();
                }

                #region 标价签
                if (Product.Type == PCLASS.ESL)
                {
                    var listLocal = this.DAL.QueryList<Tb_ESL_Template>(new { flag_delete = 0 });
                    if (listLocal != null)
                    {
                        list.Clear();
                        foreach (Tb_ESL_Template item in listLocal)
                        {
                            list.Add(JsonConvert.DeserializeObject<Ts_LabelFormat>(item.content));
                        }
                    }
                    if (list.Count > 0)
                    {
                        // A template is "in use" when any element of some template's DesignFile
                        // has ItemLabelId equal to the one being deleted. The first such
                        // template's name is reported in the message.
                        var table = list.FirstOrDefault(t => t.DesignFile.Any(z => z.ItemLabelId == model.ID));
                        if (table != null)
                        {
                            result.Success = false;
                            result.Message.Add($"{"此商品模板已被价签引用".ToLang()}【{table.Name}】");
                            return result;
                        }
                    }
                    var id = model.ID;
                    var childList = list.Where(t => t != null && t.XtId == id).ToList();
                    if (model.Mode == 0 && childList != null && childList.Any())
                    {
                        foreach (var item in childList)
                        {
                            // Child ids are appended to form one comma-separated value. For
                            // example, parent "A" with children "B" and "C" is sent as "A,B,C".
                            id = $"{id},{item.ID}";
                        }
                    }
                    var dict = new Dictionary<string, string> { { "id", id }, { "id_masteruser", id_masteruser }, { "id_user", id_user } };
                    result = DoPost(ApiUrl.TemplateService_Delete, dict);
                    // The sync runs after the delete call whether or not it succeeded, so local
                    // data reflects the server's state.
                    DataSyncBLL.SyncLabelTemplates();
                }
                #endregion

                #region SHYJ幻灯片海报
                else if (Product.Type == PCLASS.LBL)
                {
                    var id = model.ID;
                    var templateList = new List<Ts_LabelFormat> { model };
                    var childList = list.Where(t => t != null && t.XtId == id).ToList();
                    if (model.Mode == 0 && childList != null && childList.Any())
                    {
                        templateList.AddRange(childList);
                    }
                    // Each template is deleted by its own signed request. The file is rewritten
                    // after each success, so a failure midway leaves the earlier deletions saved
                    // locally. The result returned is the last request's result.
                    foreach (var handle in templateList)
                    {
                        var dict = new Dictionary<string, string>
                        {
                            {"id_masteruser",id_masteruser},
                            {"id_shop",id_shop},
                            {"label_mc",handle.ID}
                        };
                        dict.Add("sign", dict.SignRequest());
                        result = DoPost(ApiUrl.LabelService_Delete, dict, false);
                        if (result.Success)
                        {
                            list = list.Where(t => handle.ID != t.ID).ToList();
                            var saveStr1 = JsonConvert.SerializeObject(list, "", false, false);
                            TextUtil.WriteToFile(DirUtil.LabelTemplate, saveStr1);
                        }
                    }
                }
                #endregion

                #region 海报模板
                else if (Product.Type == PCLASS.POP)
                {
                    // The reference check here uses only the file list, because this branch does
                    // not read the database.
                    var table = list.FirstOrDefault(t => t.DesignFile.Any(z => z.ItemLabelId == model.ID));
                    if (table != null)
                    {
                        result.Success = false;
                        result.Message.Add($"此商品模板已被【{table.Name}】引用");
                        return result;
                    }
                    var id = model.ID;
                    var childList = list.Where(t => t != null && t.XtId == id).ToList();
                    if (model.Mode == 0 && childList != null && childList.Any())
                    {
                        foreach (var item in childList)
                        {
                            id = $"{id},{item.ID}";
                        }
                    }
                    var dict = new Dictionary<string, string> { { "id", id } };
                    result = WebDoPost(ApiUrl.POP_TemplateService_Delete, dict);
                    if (result.Success)
                    {
                        // Removes from the file every template whose ID occurs within the
                        // comma-separated id string built above.
                        list = list.Where(t => !id.Contains(t.ID)).ToList();
                        var saveStr1 = JsonConvert.SerializeObject(list, "", false, false);
                        TextUtil.WriteToFile(DirUtil.LabelTemplate, saveStr1);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Info($"Delete=>Exception=>{ex.Message}");
                result.Success = false;
            }
            // Guarantees that a failed result always carries at least one message. A generic text
            // is added when none was set.
            if (!result.Success && string.IsNullOrEmpty(result.Message.FirstOrDefault()))
            {
                result.Message.Add("删除失败");
            }
            return result;
        }

        /// <summary>
        /// Uploads the given templates in the format the current product type expects. For ESL and
        /// POP all templates go in one request; for LBL each is sent separately and the loop stops
        /// at the first failure, which becomes the returned result.
        /// </summary>
        public BaseResult Save(List<Ts_LabelFormat> list)
        {
            var result = new BaseResult { Success = true };
            try
            {
                #region 标价签、水牌
                if (Product.Type == PCLASS.ESL)
                {
                    // The full list is used to resolve templates referenced from a design that are
                    // not part of this save. It may trigger a server sync if the local file is
                    // empty.
                    var allList = GetList();
                    var eps = "";
                    if (BaseUtil.ini.GetValue(Global.Remember, "STYPE") == "EPD")
                    {
                        var ht = new Hashtable { { "list", list }, { "all_list", allList } };
                        // The EPD data string is built once from the whole batch and attached to
                        // every template in it. When creation fails, it stays empty.
                        var resultInk = InkTemplateBLL.Create(ht);
                        if (resultInk.Success)
                        {
                            eps = resultInk.Data.ToString();
                        }
                    }
                    var eslTemplates = new List<Tb_LabelTemplate>();
                    // Sorted by Type descending, so higher Type values come first in the uploaded
                    // batch.
                    foreach (Ts_LabelFormat handle in list.OrderByDescending(t => t.Type))
                    {
                        var designFile = handle.DesignFile;
                        // sp_count counts the design elements that reference another template, and
                        // video_count is 1 when at least one video element exists, otherwise 0.
                        var labelCount = designFile.Count(t => !string.IsNullOrEmpty(t.ItemLabelId));
                        var video = designFile.FirstOrDefault(t => t.LabelType == LTYPE.Video);
                        var template = new Tb_Info_Template
                        {
                            sp_count = labelCount,
                            video_count = video == null ? 0 : 1,
                            resource = new List<Resource>(),
                            video_type = (video != null && video.VideoType) ? 1 : 0
                        };
                        foreach (var design in designFile)
                        {
                            // A referenced template is looked up in the saved set first and then
                            // in the batch being saved, so templates created in this same batch
                            // can still be found.
                            var childLabel = allList?.FirstOrDefault(t => !string.IsNullOrEmpty(design.ItemLabelId) && t.ID == design.ItemLabelId);
                            if (childLabel == null)
                            {
                                childLabel = list?.FirstOrDefault(t => !string.IsNullOrEmpty(design.ItemLabelId) && t.ID == design.ItemLabelId);
                            }
                            if (childLabel != null)
                            {
                                // Finds variants of the referenced template: entries whose XtId
                                // points at it and whose Mode is not 0. These ids and their image
                                // resources are added only if not already present.
                                var sameList = allList?.Where(t => !string.IsNullOrEmpty(t.XtId) && t.XtId == childLabel.ID && t.Mode != 0);
                                if (sameList == null || !sameList.Any())
                                {
                                    sameList = list?.Where(t => !string.IsNullOrEmpty(t.XtId) && t.XtId == childLabel.ID && t.Mode != 0);
                                }
                                if (sameList != null && sameList.Any())
                                {
                                    foreach (var item3 in sameList)
                                    {
                                        if (template.childtemplateids.FirstOrDefault(t => t.id == item3.ID) == null)
                                        {
                                            template.childtemplateids.Add(new ChildTemplateId { id = item3.ID });
                                        }
                                        foreach (var child in item3.DesignFile)
                                        {
                                            if (child.LabelType == LTYPE.Image && template.resource.FirstOrDefault(t => t.id == child.ResourceId) == null)
                                            {
                                                template.resource.Add(new Resource { id = child.ResourceId ?? "", resource_type = "image" });
                                            }
                                        }
                                    }
                                }
                                // The referenced template itself is listed as a child, and each of
                                // its image elements adds a resource entry.
                                template.childtemplateids.Add(new ChildTemplateId { id = childLabel.ID });
                                foreach (var id in childLabel.DesignFile)
                                {
                                    if (id.LabelType == LTYPE.Image)
                                    {
                                        template.resource.Add(new Resource { id = id.ResourceId ?? "", resource_type = "image" });
                                    }
                                }
                            }
                            // Image elements placed directly on this template are listed as
                            // resources too, with a null ResourceId sent as an empty string.
                            if (design.LabelType == LTYPE.Image)
                            {
                                template.resource.Add(new Resource { id = design.ResourceId ?? "", resource_type = "image" });
                            }
                        }
                        var temp = designFile.FirstOrDefault(t => t.LabelType == LTYPE.Video);
                        if (temp == null)
                        {
                            temp = new Ts_LabelAttribute { Height = 0, X = 0, Y = 0, Width = 0 };
                        }
                        template.picture = new LabelPicture { X = 0, Y = temp.Height, Height = handle.Height - temp.Height, Width = handle.Width };
                        template.video = new LabelVideo { X = temp.X, Y = temp.Y, Height = temp.Height, Width = temp.Width };

                        #region 云端数据
                        handle.IdMasterUser = id_masteruser;
                        // The language is "English" only when the UI language is en_us; otherwise
                        // it is an empty string.
                        handle.Language = LangUtil.Lang == MultiLang.en_us ? "English" : "";
                        #endregion

                        var eslTemplate = new Tb_LabelTemplate
                        {
                            id_father = handle.Type == 1 ? "0" : "",
                            id = handle.ID,
                            size_template = $"{handle.Width}*{handle.Height}",
                            id_template_type = "",
                            mc = handle.Name,
                            id_usefl_root = handle.Id_Usefl_Root,
                            id_usefl = handle.Id_Usefl,
                            language = handle.Language,
                            info_template = JsonConvert.SerializeObject(template, "", false, false),
                            content = JsonConvert.SerializeObject(handle, "", false, false),
                            id_shop = id_shop,
                            id_user = id_user,
                            id_masteruser = id_masteruser,
                            info_template_epd = eps
                        };

                        eslTemplates.Add(eslTemplate);
                    }
                    var data = JsonConvert.SerializeObject(eslTemplates, "", false, false);
                    var dict = new Dictionary<string, string> { { "id_masteruser", id_masteruser }, { "id_user", id_user }, { "data", data } };
                    result = DoPost(ApiUrl.TemplateService_Save, dict);
                }
                #endregion

                #region 海报
                else if (Product.Type == PCLASS.LBL)
                {
                    // Each poster is wrapped in a Tb_Label whose width and height are the
                    // template's values divided by four, then serialized, GZip-compressed and
                    // signed.
                    foreach (var model in list)
                    {
                        Log.Info($" model.ID {model.ID}");
                        var label = new Tb_Label
                        {
                            id_shop = id_shop,
                            id_create = id_user,
                            id_masteruser = id_masteruser,
                            label_mc = model.ID,
                            label_data = JsonConvert.SerializeObject(model, "", false, false),
                            id = model.ID,
                            width = model.Width / 4,
                            height = model.Height / 4,
                            name = model.Name,
                            flag_type = model.BillCode
                        };
                        var json = JsonConvert.SerializeObject(label, "", false, false);
                        var gzip = ZipUtil.GZipCompressString(json);
                        var dict = new Dictionary<string, string>
                        {
                            {"id_shop",id_shop},
                            {"id_masteruser",id_masteruser},
                            {"json_param",gzip},
                            {"label_mc",model.ID}
                        };
                        var sign_info = "";
                        // For the LBL and CYVIBEX program types the signature is computed with
                        // signKey "label_mc"; for others it uses an empty key.
                        if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CYVIBEX)
                        {
                            sign_info = "label_mc";
                        }
                        var sign = dict.SignRequest(signKey: sign_info);
                        dict.Add("sign", sign);
                        result = DoPost(ApiUrl.LabelService_Add, dict, false);
                        if (!result.Success)
                        {
                            break;
                        }
                    }
                }
                #endregion

                #region 海报中心
                else if (Product.Type == PCLASS.POP)
                {
                    var allList = GetList();
                    var templateList = new List<Tb_LabelTemplate>();
                    foreach (var handle in list.OrderByDescending(t => t.Type))
                    {
                        var designFile = handle.DesignFile;
                        // The POP branch uses its own separate user, shop and master user ids
                        // instead of the shared ones used by ESL.
                        handle.IdMasterUser = id_masteruser_pop;
                        handle.Language = LangUtil.Lang == MultiLang.en_us ? "English" : "";
                        var template = new Tb_LabelTemplate
                        {
                            id_father = handle.Type == 1 ? "0" : "",
                            id = handle.ID,
                            size_template = $"{handle.Width}*{handle.Height}",
                            id_template_type = "",
                            mc = handle.Name,
                            id_usefl_root = handle.Id_Usefl_Root,
                            id_usefl = handle.Id_Usefl,
                            language = handle.Language,
                            info_template = "{}",
                            content_template = JsonConvert.SerializeObject(handle, "", false, false),
                            id_shop = id_shop_pop,
                            id_user = id_user_pop,
                            id_masteruser = id_masteruser_pop,
                            flag_lx = handle.Type == 1 ? "0" : "1",
                            pop_size = handle.AppSize,
                            print_dir = handle.Direction
                        };
                        templateList.Add(template);
                    }
                    var data = JsonConvert.SerializeObject(templateList, "", false, false);
                    // The JSON is reparsed and written with Formatting.None so that the compressed
                    // payload contains no indentation.
                    var dataToken = JToken.Parse(data);
                    var jsonNoneFormat = dataToken.ToString(Newtonsoft.Json.Formatting.None);
                    var gzip = GZipUtil.GZipCompressString(jsonNoneFormat);
                    var dict = new Dictionary<string, string> { { "data", gzip} };
                    result = WebDoPost(ApiUrl.POP_TemplateService_BatchSave, dict);

                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Info($"Save=>Exception=>{ex.Message}");
                result.Success = false;
            }
            return result;
        }

        /// <summary>
        /// Asks the server for a new unique id on ESL and POP. It falls back to an upper-case GUID
        /// when the call fails or for any other product type, so it always returns a value.
        /// </summary>
        public string GetId()
        {
            if (Product.Type == PCLASS.ESL)
            {
                var dict = new Dictionary<string, string>();
                var result = DoPost(ApiUrl.Home_GetUniqueID, dict);
                if (result.Success)
                {
                    return result.Data.ToString();
                }
            }
            else if (Product.Type == PCLASS.POP)
            {
                var dict = new Dictionary<string, string>();
                var result = WebDoPost(ApiUrl.POP_SystemService_GetUniqueID, dict);
                if (result.Success)
                {
                    return result.Data.ToString();
                }
            }
            return Guid.NewGuid().ToString().ToUpper();
        }

        public List<Ts_LabelCategory> GetCategory()
        {
            // A missing category file triggers a sync, and the file is read only if that sync
            // created it.
            if (!File.Exists(DirUtil.LabelCategory))
            {
                DataSyncBLL.SyncLabelCategories();
            }

            var list = new List<Ts_LabelCategory>();
            if (File.Exists(DirUtil.LabelCategory))
            {
                var jsonStr = TextUtil.ReadToFile(DirUtil.LabelCategory);
                list = JsonConvert.DeserializeObject<List<Ts_LabelCategory>>(jsonStr);
                // One fixed category id is always left out of the returned list.
                list = list.Where(t => t.id != "2306076100000045").ToList();
            }
            return list;
        }

        /// <summary>
        /// Migrates print settings and templates from older tables into the current format. The
        /// returned result keeps its initial success value on every path, so a row that fails shows
        /// only as one left unmigrated.
        /// </summary>
        public BaseResult Upload()
        {
            var result = new BaseResult { Success = true };
            try
            {
                // Checks sqlite_master for the old ts_print_config table. When it is absent,
                // nothing is migrated.
                var exist = $"{this.DAL.Get("select count(1) from sqlite_master where type = 'table' and name = 'ts_print_config'")}";
                int.TryParse(exist, out var temp);
                if (temp <= 0)
                {
                    return result;
                }

                #region 十速兼容基本设置
                var configTSLabel = this.DAL.GetItem<Ts_Print_Config>(new { id = "400" });
                if (configTSLabel != null)
                {
                    // Old settings fill the remembered LABELID and PRINTERNAME only when those are
                    // still empty, so existing values are never overwritten.
                    if (!string.IsNullOrEmpty(configTSLabel.id_template) && string.IsNullOrEmpty(BaseUtil.ini.GetValue(Global.Remember, "LABELID")))
                    {
                        BaseUtil.ini.SetValue(Global.Remember, "LABELID", configTSLabel.id_template);
                    }
                    if (!string.IsNullOrEmpty(configTSLabel.printername) && string.IsNullOrEmpty(BaseUtil.ini.GetValue(Global.Remember, "PRINTERNAME")))
                    {
                        BaseUtil.ini.SetValue(Global.Remember, "PRINTERNAME", configTSLabel.printername);
                    }
                }
                #endregion

                #region 十速兼容模板设计数据迁移
                // Rows whose flag_default is already 2 were migrated earlier, so running this
                // again skips them.
                var tslabelList = this.DAL.QueryList<Ts_LabelFormat_Old>("select * from ts_labelformat where flag_default <> 2");
                foreach (var item in tslabelList)
                {
                    var convert_unit = false;
                    var designfile_old = JsonConvert.DeserializeObject<List<Ts_LabelAttribute_Old>>(item.Designfile);
                    var designfile = new List<Ts_LabelAttribute>();
                    foreach (var handle in designfile_old)
                    {
                        var design = new Ts_LabelAttribute
                        {
                            Angle = handle.Angle,
                            BackColor = Color.White,
                            BarcodeFormat = handle.BarcodeFormat,
                            Border = handle.Border == "none_border" ? ButtonBorderStyle.Dashed : ButtonBorderStyle.Solid,
                            DateTimeFormat = "yyyy-MM-dd",
                            DecimalPoint = 0,
                            DecimalPosition = 0,
                            DecimalSize = handle.FontSize,
                            Dock = DockStyle.None,
                            ExpirationDateFormat = "yyyy-MM-dd",
                            ExpirationDateType = "1",
                            FontFamily = handle.FontFamily,
                            FontSize = handle.FontSize,
                            FontStyle = handle.FontStyle == "1" ? FontStyle.Bold : FontStyle.Regular,
                            ForeColor = Color.Black,
                            Height = handle.Height,
                            ItemLabelId = "",
                            LabelField = handle.LabelField,
                            LabelName = handle.LabelName,
                            LabelType = handle.Border == "none_border" ? LTYPE.Hline : handle.LabelField == "barcode" ? LTYPE.Barcode : LTYPE.Text,
                            NotPromoteHide = false,
                            ResourceId = "",
                            TabIndex = handle.TabIndex,
                            TextAlign = handle.TextAlign == 1 ? StringAlignment.Near : handle.TextAlign == 3 ? StringAlignment.Center : StringAlignment.Far,
                            VideoType = false,
                            Width = handle.Width,
                            X = handle.X,
                            Y = handle.Y
                        };
                        // The three listed fields have their "_jin" suffix removed, so "dw_jin"
                        // becomes "dw", and the whole template is marked for unit conversion.
                        if (handle.LabelField == "dw_jin" || handle.LabelField == "dj_ls_jin" || handle.LabelField == "dj_hy_jin")
                        {
                            convert_unit = true;
                            design.LabelField = handle.LabelField.Replace("_jin", "");
                        }
                        designfile.Add(design);
                    }
                    var template = new Ts_LabelFormat
                    {
                        BackColor = Color.White,
                        Bm = item.Bm,
                        BottomMargin = item.Bottom_margin.Parse(),
                        ColumnNum = item.Column_num.Parse(),
                        ColumnSpacing = item.Column_spacing.Parse(),
                        ConvertUnit = (convert_unit || item.UnitConvert == "1"),
                        DesignFile = designfile,
                        FlagDefault = 0,
                        Height = item.Height.Parse(),
                        ID = item.ID,
                        IdMasterUser = id_masteruser,
                        Id_Usefl = "",
                        Id_Usefl_Root = "",
                        Je_Buy = 0,
                        LeftMargin = item.Left_margin.Parse(),
                        Name = item.Name,
                        PrinterName = item.Printername,
                        RightMargin = item.Right_margin.Parse(),
                        RowNum = item.Row_num.Parse(),
                        RowSpacing = item.Row_spacing.Parse(),
                        TopMargin = item.Top_margin.Parse(),
                        Type = 0,
                        Width = item.Width.Parse(),
                        Xh = item.Xh
                    };
                    // This single ID is rewritten before upload, so the migrated template is
                    // stored under the replacement key.
                    if (template.ID == "14ACA2A4-AB23-4903-913F-31FE98E81C92")
                    {
                        template.ID = "15ACA2A4-AB23-4903-913F-31FE98E81C92"; // 原主键重复
                    }
                    // The row is marked migrated only after its upload succeeded.
                    var saveResult = Save(new List<Ts_LabelFormat> { template });
                    if (!saveResult.Success)
                    {
                        continue;
                    }
                    item.Flag_default = "2";
                    this.DAL.Update<Ts_LabelFormat_Old>(item); // 将旧数据改为已迁移
                }
                #endregion

            }
            catch (Exception ex)
            {
                Log.Info($"Exception=>{ex}");
            }

            return result;
        }

        /// <summary>
        /// Returns the paper list from its local file. A missing file, or a read or parse error,
        /// which is logged, yields an empty list.
        /// </summary>
        public List<Tb_Label_Paper> GetPaper()
        {
            var list = new List<Tb_Label_Paper>();

            try
            {
                if (File.Exists(DirUtil.LabelPaper))
                {
                    var json = TextUtil.ReadToFile(DirUtil.LabelPaper);
                    list = JsonConvert.DeserializeObject<List<Tb_Label_Paper>>(json);
                }
            }
            catch (Exception ex)
            {
                Log.Info($"GetPaper=>Exception=>{ex.Message}");
            }

            return list;
        }

        public BaseResult UploadPop(Hashtable ht)
        {
            var result = new BaseResult { Success = true };
            try
            {
                // Expects the hashtable keys "fileName" for the local file to send and "id" for
                // the poster. A missing key becomes an empty string.
                var fileName = $"{ht["fileName"]}";
                var id = $"{ht["id"]}";
                var dict = new Dictionary<string, string> { { "id", id } };
                result = DoUpload(ApiUrl.POP_PosterService_Upload, dict, fileName);
                if (result.Success)
                {
                    var temp = new
                    {
                        url = ""
                    };
                    // On success, the response data is parsed as an object with a url field, and
                    // result.Data is replaced by just that URL string.
                    temp = JsonConvert.DeserializeAnonymousType($"{result.Data}", temp);
                    result.Data = temp.url;
                }
            }
            catch (Exception ex)
            {
                Log.Info($"Exception=>{ex.Message}");
            }
            return result;
        }
    }
}
