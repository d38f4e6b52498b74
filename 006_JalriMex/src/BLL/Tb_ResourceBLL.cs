/*
 * Manages label media resources: it reads the locally cached resource list, uploads single or
 * batch files to the remote resource service, edits or deletes entries there, and searches an
 * online image service for pictures. Add ties the remote and local sides together. After a
 * successful upload it copies the file into the resource folder under the server-assigned id and
 * asks DataSyncBLL to resync, which refreshes the cache file that GetList reads. DataSyncBLL is a
 * settable property and must be assigned before Add is called. The other methods only talk to
 * remote endpoints through the inherited DoUpload, DoPostPop and DoGet helpers.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    public class Tb_ResourceBLL : BaseBLL, ITb_ResourceBLL
    {
        public IDataSyncBLL DataSyncBLL { get; set; }

        /// <summary>
        /// Returns an empty list when the cache file is absent; otherwise it orders by rq_edit,
        /// newest first, and drops entries whose flag_delete is 1.
        /// </summary>
        public List<Resource> GetList()
        {
            List<Resource> res = new List<Resource>();
            if (File.Exists(DirUtil.LabelResource))
            {
                var val = TextUtil.ReadToFile(DirUtil.LabelResource);
                res = JsonConvert.DeserializeObject<List<Resource>>(val);
                res = res.OrderByDescending(t => t.rq_edit).Where(t => t.flag_delete != 1).ToList();
            }
            return res;
        }

        public async Task<BaseResult> Add(Hashtable ht)
        {
            // Any exception, before or after the upload, marks the result as failed in the catch
            // below.
            BaseResult br = new BaseResult() { Success = true };
            try
            {
                string fileName = string.Format("{0}", ht["fileName"]);
                string mc = string.Format("{0}", ht["name"]);
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"mc", mc}
                };
                br = await DoUpload(ApiUrl.POP_ResourceService_MediaAdd, parameter, fileName);
                if (br.Success)
                {
                    // An empty Data string deserializes to null, so the id lookup below throws and
                    // the catch turns the result into a failure.
                    var model = JsonConvert.DeserializeObject<Resource>(br.Data?.ToString() ?? "");
                    var newFileName = DirUtil.ResourceDir + model.id;
                    // The copy overwrites any existing file with that id, keeping the local file
                    // in step with the uploaded one.
                    File.Copy(fileName, newFileName, true);
                    // Resyncing afterwards refreshes the local cache that GetList reads.
                    await DataSyncBLL.SyncResources(null);
                    br.Data = model;
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                Log.Error(ex.Message ?? "");
            }
            return br;
        }
        public async Task<BaseResult> Edit(Hashtable ht)
        {
            var br = new BaseResult() { Success = true };
            try
            {
                string id = string.Format("{0}", ht["id"]);
                string fileName = string.Format("{0}", ht["fileName"]);
                string mc = string.Format("{0}", ht["name"]);
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"id", id},
                    {"mc", mc}
                };
                // Edit posts to the update endpoint with the id plus the same name and file fields
                // that Add uses.
                br = await DoUpload(ApiUrl.POP_ResourceService_MediaUpdate, parameter, fileName);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return br;
        }

        public async Task<BaseResult> Delete(Hashtable ht)
        {
            var br = new BaseResult() { Success = true };
            try
            {
                string id = string.Format("{0}", ht["id"]);
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"id", id}
                };
                // Delete sends only the id and goes through DoPostPop with no file upload; the
                // local cache is not resynced here, so GetList reflects the change only after a
                // later sync.
                br = await DoPostPop(ApiUrl.POP_ResourceService_MediaDelete, parameter);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return br;
        }

        public async Task<BaseResult> BatchAdd(Hashtable ht)
        {
            var br = new BaseResult() { Success = true };
            try
            {
                var file = string.Format("{0}", ht["fileName"]);
                // Only the file name, without its folder, is sent as mc; for example,
                // C:\data\items.csv gives items.csv.
                var name = Path.GetFileName(file);
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"mc", name}
                };
                br = await DoUpload(ApiUrl.POP_ResourceService_BatchImport, parameter, file);
                if (br.Success && br.Data != null)
                {
                    var res = JsonConvert.DeserializeObject<ResourceImportResultModel>(br.Data.ToString());
                    br.Data = res;
                    br.Message.Clear();
                    // Per-item failure messages are joined with an enumeration comma into one
                    // message, and the import counts as successful only when fail_count is zero or
                    // less.
                    br.Message.Add(string.Join("、",res.fail_message));
                    br.Success = (res.fail_count) <= 0;
                }
                // Any empty first message, including the empty join when no item failed, is
                // replaced with the generic import-failure text.
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("导入失败");
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                Log.Error(ex.Message ?? "");
            }
            return br;
        }

        public async Task<List<Resource>> GetNetworkList(Hashtable ht)
        {
            List<Resource> list = new List<Resource>();
            try
            {
                string name = string.Format("{0}", ht["name"]);
                string type = string.Format("{0}", ht["type"]);
                string size = string.Format("{0}", ht["size"]);
                string color = string.Format("{0}", ht["color"]);
                string pagesize = string.Format("{0}", ht["pagesize"]);
                string pageindex = string.Format("{0}", ht["pageindex"]);
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // The search word is the name and type joined by a space; color, size, page index
                // and page size map to the ic, z, pn and rn parameters, and the other values are
                // fixed.
                string uri = "https://image.baidu.com/search/acjson";
                dic.Add("charset", "UTF-8");
                dic.Add("tn", "resultjson_com");
                dic.Add("ipn", "rj");
                dic.Add("ct", "201326592");
                dic.Add("fp", "result");
                dic.Add("cl", "2");
                dic.Add("lm", "-1");
                dic.Add("ie", "utf-8");
                dic.Add("oe", "utf-8");
                dic.Add("st", "-1");
                dic.Add("ic", color);
                dic.Add("z", size);
                dic.Add("istype", "2");
                dic.Add("qc", "");
                dic.Add("nc", "1");
                dic.Add("pn", pageindex);
                dic.Add("rn", pagesize);
                dic.Add("word", name + " " + type);
                BaiduImage bd = await DoGet<BaiduImage>(uri, dic, true);
                if (bd != null)
                {
                    if (bd.data != null && bd.data.Any())
                    {
                        foreach (var item in bd.data)
                        {
                            // Items with zero or negative width or height are skipped. Each kept
                            // item becomes a Resource pointing at its thumbnail and named by its
                            // size, with xh set to the result's displayNum; for example, width 800
                            // and height 600 give 800×600.
                            if (item.width > 0 && item.height > 0)
                            {
                                list.Add(new Resource()
                                {
                                    resource_path = item.thumbURL,
                                    from_resource = "baidu",
                                    mc = string.Format("{0}×{1}", item.width, item.height),
                                    xh = bd.displayNum
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            // Any failure, from the request or the parsing, is swallowed, so callers get an empty
            // or partly filled list instead of an error.
            return list;
        }
    }
}
