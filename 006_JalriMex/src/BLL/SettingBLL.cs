/*
 * Manages label component settings: local key/value rows in the database, a component list kept in
 * a JSON file, and calls to remote platform services. GetList reads the JSON file or, when it is
 * absent, seeds four default components and writes them out. Save checks names, posts the list to
 * the remote service, and rewrites the same file only after the service reports success. Delete
 * only decides whether removal is allowed, by looking up the component name in the label template
 * file for the current user.
 */
using JalriMex.DAL;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    /// <summary>
    /// 标签找签组件设置类
    /// </summary>
    public class SettingBLL : BaseBLL, ISettingBLL
    {
        public void SetUrl()
        {
            domain = null;
            domain_pop = null;
        }
        public async Task<BaseResult> GetPlatform(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                domain = null;
                //获取当前平台账号类型
                Dictionary<string, string> parameter = new Dictionary<string, string>();
                // The Hashtable argument is not read. An empty parameter dictionary is posted and
                // the service's BaseResult is returned as it is.
                br = await DoPost<BaseResult>(ApiUrl.Manager_IsPlatform, parameter);
               
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("GetPlatform=>" + ex.Message);
                JalriMex.LabelBuild.Utility.Log.Info(br.Message.FirstOrDefault());
                return br;
            }
            return br;
        }
        public void AddRang(List<Ts_Local> list)
        {
            // The deletes and the inserts, sent in batches of 500 rows, run inside one
            // ReadCommitted transaction.
            this.DAL.ExecTransaction((conn, tran) =>
            {
                foreach (var item in list)
                {
                    conn.Delete(item, tran);
                }
                conn.BatchInsert<Ts_Local>(list, 500, tran);
            }, System.Data.IsolationLevel.ReadCommitted);
        }
        public T GetVal<T>(string bm)
        {
            // A missing row or a null value is turned into an empty string before it is converted
            // to T.
            var val = this.DAL.GetItem<Ts_Local>(new { bm })?.value ?? string.Empty;
            var d = ConvertsUtil.ToDestinationType(typeof(T), val);
            return (T)d;
        }

        public List<Tb_Component> GetList()
        {

            List<Tb_Component> list = new List<Tb_Component>();
            try
            {
                // An existing file is returned as deserialized. If parsing throws, the error is
                // logged and the empty list created above is returned.
                if (System.IO.File.Exists(DirUtil.ComponentData))
                {
                    var jsonStr = TextUtil.ReadToFile(DirUtil.ComponentData);
                    list = JsonConvert.DeserializeObject<List<Tb_Component>>(jsonStr);
                    return list;
                }
                // This default seed is used only when no component file exists, and these four
                // entries are what the caller receives.
                list.Add(new Tb_Component { id = "1", name = "门店名称", content = "样例商店", type = "Text", pic_path = "component01", operate = "" });
                list.Add(new Tb_Component { id = "2", name = "门店地址", content = "示例市示例区示例路1号", type = "Text", pic_path = "component02", operate = "" });
                list.Add(new Tb_Component { id = "3", name = "联系电话", content = "000-00000000", type = "QrCode", pic_path = "component03", operate = "" });
                list.Add(new Tb_Component { id = "4", name = "", content = "", type = "Text", pic_path = "component04", operate = "删除" });

                var dblist = ConvertUtil.CloneModel<List<Tb_Component>>(list);
                // icon is set to null on every item of the cloned list before serializing, so no
                // icon data is written to the file.
                foreach (var item in dblist)
                {
                    item.icon = null;
                }
                // The write is inside the try, so a write failure is logged and the default list
                // is still returned.
                TextUtil.WriteToFile(DirUtil.ComponentData, JsonConvert.SerializeObject(dblist, "", false, false));
            }
            catch (Exception e)
            {
                Log.Error(e.Message ?? "");
            }
            return list;
        }

        public async Task<BaseResult> Save(Hashtable ht)
        {
            BaseResult br = new BaseResult() { Success = false };
            try
            {
                var getlist = ht["list"];
                // A missing "list" entry, or a value of any other type, ends with Success false
                // and no message.
                if (!(getlist is List<Tb_Component> list))
                {
                    return br;
                }

                // Names are grouped exactly as given, so "A" twice fails but "A" and "a" pass. Two
                // null names also count as a repeat.
                var isRepeat = list.GroupBy(i => i.name).Where(g => g.Count() > 1).Count() > 0;

                if (isRepeat)
                {
                    br.Success = false;
                    br.Message.Add("组件名称不允许重复");
                    return br;
                }

                var dblist = ConvertUtil.CloneModel<List<Tb_Component>>(list);

                foreach (var item in dblist)
                {
                    item.icon = null;
                }

                Dictionary<string, string> parameter = new Dictionary<string, string>
                {
                    { "data", JsonConvert.SerializeObject(dblist, "", false, false) }
                };
                // The local file is written only after the remote save succeeds. A failed post
                // leaves the file unchanged and returns the service's result and messages.
                br = await DoPostPop(ApiUrl.POP_AccountService_SaveModuleComponent, parameter);
                if (!br.Success)
                {
                    return br;
                }
                TextUtil.WriteToFile(DirUtil.ComponentData, JsonConvert.SerializeObject(dblist, "", false, false));
                br.Success = true;
                br.Message.Add("保存成功");
                return br;

            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
                // An exception only adds this message. Success keeps whatever value br last had.
                br.Message.Add("保存失败");
            }
            return br;
        }
        public BaseResult Delete(Hashtable ht)
        {
            BaseResult br = new BaseResult() { Success = false };
            try
            {
                var id = $"{ht["id"]}";
                var name = $"{ht["name"]}";
                // The check runs only when the template file exists and a name is given. Otherwise
                // the call reports success.
                if (System.IO.File.Exists(DirUtil.LabelTemplate) && !string.IsNullOrEmpty(name))
                {
                    var jsonStr = TextUtil.ReadToFile(DirUtil.LabelTemplate);
                    var list = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(jsonStr);
                    // A template blocks deletion only if it belongs to id_masteruser_pop and one
                    // of its DesignFile entries has a LabelField equal to the component name.
                    var result = list.FirstOrDefault(t => t.IdMasterUser == id_masteruser_pop && t.DesignFile.Any(z => z.LabelField == name));
                    if (result != null)
                    {
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("当前组件已被模板使用，不允许删除！");
                        return br;
                    }
                }

                br.Success = true;
                br.Message.Add("删除成功");

            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
                br.Message.Add("删除失败");
            }

            return br;
        }
    }
}
