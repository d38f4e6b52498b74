/*
 * Manages label image resources. It reads the locally cached resource list from a JSON file, and
 * uploads, edits, deletes or batch-imports resources through the inherited upload and post
 * helpers. After a successful single add, the uploaded file is copied into the local resource
 * folder under the server-assigned id and DataSyncBLL is asked to resync, so DataSyncBLL must be
 * set before Add is called. GetNetworkList instead queries a public image search endpoint and maps
 * its hits to Resource entries that exist only in memory.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.BLL
{
    public class Tb_ResourceBLL : BaseBLL, ITb_ResourceBLL
    {
        /// <summary>
        /// Set from outside. Add dereferences it after a successful upload, so if it is null the
        /// call throws and the catch reports the upload as failed.
        /// </summary>
        public IDataSyncBLL DataSyncBLL { set; get; }

        public List<Resource> GetList()
        {
            var list = new List<Resource>();
            if (File.Exists(DirUtil.LabelResource))
            {
                var contents = TextUtil.ReadToFile(DirUtil.LabelResource, null);
                list = JsonConvert.DeserializeObject<List<Resource>>(contents);
                // Newest edits come first and entries with flag_delete equal to 1 are dropped;
                // when the cache file does not exist the empty list is returned.
                list = list.OrderByDescending(t => t.rq_edit).Where(t => t.flag_delete != 1).ToList();
            }
            return list;
        }

        public BaseResult Add(Hashtable ht)
        {
            // Starts as success; any exception, before or after DoUpload returns, marks the
            // result as failed in the catch below.
            var br = new BaseResult() { Success = true };
            try
            {
                var fileName = $"{ht["fileName"]}";
                var name = $"{ht["name"]}";

                var dic = new Dictionary<string, string>();
                dic.Add("mc", name);
                br = DoUpload(ApiUrl.POP_ResourceService_MediaAdd, dic, fileName);
                if (br.Success)
                {
                    // A null Data becomes an empty string, which deserializes to null, and
                    // resource.id then throws; the catch reports that as failure.
                    var resource = JsonConvert.DeserializeObject<Resource>(br.Data ?.ToString() ?? "");
                    var targetFileName = DirUtil.ResourceDir + resource.id;
                    // The local copy is named by the server id with no extension and overwrites
                    // any earlier file with the same id.
                    File.Copy(fileName, targetFileName, true);
                    DataSyncBLL.SyncResources(null);
                    br.Data = resource;
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                Log.Info("Exception=>" + exc.Message);
            }
            return br;
        }

        public BaseResult Edit(Hashtable ht)
        {
            var br = new BaseResult() { Success = true };
            try
            {
                var id = $"{ht["id"]}";
                var fileName = $"{ht["fileName"]}";
                var name = $"{ht["name"]}";
                var dic = new Dictionary<string, string>();
                dic.Add("id", id);
                dic.Add("mc", name);
                // The new file and name are sent together; unlike Add, nothing is copied locally
                // or resynced here.
                br = DoUpload(ApiUrl.POP_ResourceService_MediaUpdate, dic, fileName);
            }
            catch (Exception exc)
            {
                Log.Info("Exception=>" + exc.Message);
            }
            return br;
        }

        public BaseResult Delete(Hashtable ht)
        {
            var br = new BaseResult() { Success = true };
            try
            {
                var id = $"{ht["id"]}";
                var dic = new Dictionary<string, string>();
                dic.Add("id", id);
                // Unlike the upload calls this goes through WebDoPost, and the local cache file is
                // not touched.
                br = WebDoPost(ApiUrl.POP_ResourceService_MediaDelete, dic, true, true, true);
            }
            catch (Exception exc)
            {
                Log.Info("Exception=>" + exc.Message);
            }
            return br;
        }

        public BaseResult BatchAdd(Hashtable ht)
        {
            var br = new BaseResult() { Success = true };
            try
            {
                var fileName = $"{ht["fileName"]}";
                // The mc sent to the server is the file name with its extension, not a
                // caller-supplied name.
                var name = Path.GetFileName(fileName);

                var dic = new Dictionary<string, string>();
                dic.Add("mc", name);
                br = DoUpload(ApiUrl.POP_ResourceService_BatchImport, dic, fileName);
                if (br.Success && br.Data != null)
                {
                    var result = JsonConvert.DeserializeObject<ResourceImportResultModel>(br.Data.ToString());
                    br.Data = result;
                    br.Message.Clear();
                    // Failure texts are joined with an enumeration comma, and success now means no
                    // row failed: with fail_count 2 the result is failed even though the upload
                    // itself succeeded.
                    br.Message.Add(string.Join("、", result.fail_message));
                    br.Success = result.fail_count <= 0;
                }
                // When the first message is empty or absent, for example when every row imported
                // and fail_message was empty, a fixed message is put in; Success is left as it
                // was.
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("导入失败");
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                Log.Info("Exception=>" + exc.Message);
            }
            return br;
        }

        public List<Resource> GetNetworkList(Hashtable ht)
        {
            var result = new List<Resource>();
            try
            {
                var name = $"{ht["name"]}";
                var type = $"{ht["type"]}";
                var size = $"{ht["size"]}";
                var color = $"{ht["color"]}";
                var pagesize = $"{ht["pagesize"]}";
                // All paging and filter values stay strings and are passed straight into the query
                // parameters.
                var pageindex = $"{ht["pageindex"]}";

                var dic = new Dictionary<string, string>();
                var url = "https://image.baidu.com/search/acjson";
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
                // The search term joins name and type with a space, so name "cat" and type "icon"
                // give "cat icon".
                dic.Add("word", $"{name} {type}");
                // The response is read as BaiduImage; a null result or an empty data list leaves
                // the returned list empty.
                var data = DoGet<BaiduImage>(url, dic, true);
                if (data != null)
                {
                    if (data.data != null && data.data.Any())
                    {
                        foreach (var item in data.data)
                        {
                            // Hits without positive width and height are skipped. Kept hits use
                            // the thumbnail URL as path and a name such as 800×600, and each one
                            // gets the same xh, the response's displayNum.
                            if (item.width > 0 && item.height > 0)
                            {
                                result.Add(new Resource
                                {
                                    resource_path = item.thumbURL,
                                    from_resource = "baidu",
                                    mc = $"{item.width}×{item.height}",
                                    xh = data.displayNum
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Exceptions are swallowed above, so callers get whatever was collected, which is an
            // empty list if the request itself failed.
            return result;
        }
    }
}
