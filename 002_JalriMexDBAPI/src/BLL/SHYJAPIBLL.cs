/*
 * Fetches the item list from a remote web service through form posts. GetList first makes sure a
 * user id exists, logging in through GetToken when ID_USER is empty. It then builds a paged query
 * from ini settings, posts it, deserializes the rows into Items, remaps their fields and refreshes
 * the category cache through GetSpfl. GetToken hands its login data to GetList only through the
 * ini keys ID_USER, ID_GSJG and ID_MASTERUSER, so it must run before those keys are read. PAGE,
 * PAGESIZE, SPTYPE, BMS and COMPOUNDQUERY are used for one query and then cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalriMex.DBAPI.IBLL;
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using Newtonsoft.Json;

namespace JalriMex.DBAPI.BLL
{
    /// <summary>
    /// 商户易API
    /// </summary>
    public class SHYJAPIBLL : BaseBLL, IBLL.IDBAPIBLL
    {
        /// <summary>
        /// On success Data holds the remapped Items list. A failed post returns DoPost's result
        /// unchanged, and an exception gives Success false with the exception message as the only
        /// message.
        /// </summary>
        public BaseResult GetList()
        {
            BaseResult result = new BaseResult();
            List<Model.Items> itemsfinel = new List<Model.Items>();
            try
            {
                var server = IniUtil.GetValue("SERVER");

                var id_user = IniUtil.GetValue("ID_USER");
                // A login happens only while ID_USER is empty; once stored, later calls reuse it
                // without logging in again.
                if (string.IsNullOrEmpty(id_user))
                {
                    result = GetToken();
                    if (!result.Success)
                    {
                        return result;
                    }
                }

                var id_masteruser = IniUtil.GetValue("ID_MASTERUSER");
                // Read again because GetToken writes its values to the ini; still being empty
                // means the login gave no user id.
                id_user = IniUtil.GetValue("ID_USER");
                if (string.IsNullOrEmpty(id_user))
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("用户名或密码错误");
                    return result;
                }


                //商城切换
                var id_gsjg = IniUtil.GetValue("ID_GSJG");

                var page = 0;
                var str = IniUtil.GetValue("PAGE");
                // TryParse leaves 0 for a missing or bad value; a pageSize of 0 or less becomes
                // 999999.
                int.TryParse(str, out page);
                var pageSize = 0;
                var str1 = IniUtil.GetValue("PAGESIZE");
                int.TryParse(str1, out pageSize);

                if (pageSize <= 0)
                {
                    pageSize = 999999;
                }

                var sptype = IniUtil.GetValue("SPTYPE");
                var bms = IniUtil.GetValue("BMS");
                var compoundquery = IniUtil.GetValue("COMPOUNDQUERY");

                // With page 0, pageSize 999999, id_gsjg "G" and the rest empty:
                // "page:0|pageSize:999999|id_gsjg:G|id_spfl:-1|sptype:|bms:|compoundquery:".
                string query = $@"page:{page}|pageSize:{pageSize}|id_gsjg:{id_gsjg}|id_spfl:-1|sptype:{sptype}|bms:{bms}|compoundquery:{compoundquery}";

                //清除参数(分页、报名指定、商品筛选、复合查询)
                IniUtil.SetValue("PAGE", null);
                IniUtil.SetValue("PAGESIZE", null);
                IniUtil.SetValue("SPTYPE", null);
                IniUtil.SetValue("BMS", null);
                IniUtil.SetValue("COMPOUNDQUERY", null);


                // The top-level page and pageSize are fixed, so the ini paging reaches the server
                // only inside query1.
                var paras = new Dictionary<string, string>
                {
                    {"proc_name", "p_web_sp_dzc_query"},
                    {"id_user", id_user},
                    {"query1", query},
                    {"id_gsjg", id_gsjg},
                    {"id_spfl", "-1"},
                    {"page", "0"},
                    {"pageSize", "9999999"},
                    {"id_masteruser", id_masteruser},
                };

                result = DoPost(server + ApiUrl.ExternalService_GetItemData, paras, false);

                if (result.Success)
                {
                    //对象
                    var defineItem = new
                    {
                        rList = itemsfinel,
                        Message = string.Empty
                    };

                    // result.Data is formatted to a string and read against the template, so the
                    // reply must be an object with an rList array of Items.
                    defineItem =
                        JsonConvert.DeserializeAnonymousType(string.Format("{0}", result.Data), defineItem);

                    foreach (var o in defineItem.rList)
                    {
                        // barcode falls back to bm when empty, and bm_spfl and bm_gz replace
                        // mc_spfl and gz when they have a value.
                        if (string.IsNullOrEmpty(o.barcode))
                        {
                            o.barcode = o.bm;
                        }

                        if (!string.IsNullOrEmpty(o.bm_spfl))
                        {
                            o.mc_spfl = o.bm_spfl;
                        }
                        if (!string.IsNullOrEmpty(o.bm_gz))
                        {
                            o.gz = o.bm_gz;
                        }

                        //临时调价
                        if (o.dj_ls != o.dj_sale)
                        {
                            // When dj_ls differs from dj_sale, the old dj_ls becomes the temporary
                            // price; for example dj_ls 12 and dj_sale 10 give dj_tj 12 and then
                            // dj_ls 10. Equal prices give dj_tj 0.
                            o.dj_tj = o.dj_ls;
                        }
                        else
                        {
                            o.dj_tj = 0;
                        }

                        //零售价替换成销售价
                        o.dj_ls = DecimalExtension.Digit(o.dj_sale, 2);
                    }
                    // The category result is ignored, so a category failure does not change the
                    // item result.
                    GetSpfl(server, id_user, id_gsjg, id_masteruser);
                    result.Data = defineItem.rList;
                    result.Success = true;
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The failure text also goes to the log, without the stack trace.
                Log.Info($"{"Exception"}=>{ex.Message}");
                result.Success = false;
                result.Data = null;
                result.Message.Clear();
                result.Message.Add(ex.Message);
            }

            // On an exception the result is marked as failed with the exception message.
            return result;
        }

        /// <summary>
        /// 获取商品分类
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="id_user">用户Id</param>
        /// <param name="id_gsjg">公司机构</param>
        /// <param name="id_masteruser">多账套</param>
        private BaseResult GetSpfl(string url, string id_user, string id_gsjg, string id_masteruser)
        {
            // Posts the category request, reads rList into Category objects and writes them as
            // JSON to Global.CategoryTemp. On success it returns them at Warning level; an
            // exception is only logged, and the returned result is whatever had been assigned
            // before it.
            BaseResult result = new BaseResult();
            try
            {
                var paras = new Dictionary<string, string>
                {
                    {"id_gsjg", id_gsjg},
                    {"id_user", id_user},
                    {"page", "0"},
                    {"pageSize", "9999999"},
                    {"id_masteruser", id_masteruser},
                };

                result = DoPost(url + ApiUrl.ExternalService_GetCategoryData, paras, true);

                if (result.Success)
                {
                    //对象
                    var defineItem = new
                    {
                        rList = new List<Category>()
                    };

                    defineItem = JsonConvert.DeserializeAnonymousType(string.Format("{0}", result.Data), defineItem);

                    //写入文件
                    TextUtil.WriteToFile(Global.CategoryTemp, JsonConvert.SerializeObject(defineItem.rList), true);

                    result.Data = defineItem.rList;
                    result.Level = Model.Enums.ErrorLevel.Warning;
                    result.Success = true;
                    result.Message.Clear();
                    result.Message.Add("获取成功");
                    return result;
                }
            }
            catch (Exception ex)
            {
                Log.Info($"{"Exception"}=>{ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// 获取Token
        /// </summary>
        private BaseResult GetToken()
        {
            // Logs in with the ini credentials and, when the post succeeds, writes ID_USER,
            // ID_GSJG and ID_MASTERUSER to the ini for GetList to read. The DoPost result is
            // returned as it stands.
            BaseResult result = new BaseResult();
            try
            {
                var server = IniUtil.GetValue("SERVER");
                var username = IniUtil.GetValue("USERNAME");
                var password = IniUtil.GetValue("PASSWORD");

                var BmShop = IniUtil.GetValue("SHOP");

                var _psd = string.Empty;
                if (!string.IsNullOrEmpty(password))
                {
                    _psd = EncryptUtil.MD5Decrypt(password);
                }

                // A full-width colon is treated the same as ":", so "M01：alice" and "M01:alice"
                // log in alike.
                if (username.Contains("："))
                {
                    username = username.Replace("：", ":");
                }

                //对象
                var defineItem = new
                {
                    id_user = "",
                    id_gsjg = "",
                    id_masteruser = "",
                    shopList = new[]
                    {
                        new
                        {
                            bm = "",
                            name = "",
                            id = ""
                        }
                    }
                };

                // The stored password is decrypted from the ini and then hashed with
                // EncryptUtil.Md5 before it is sent.
                var paras = new Dictionary<string, string> { { "password", EncryptUtil.Md5(_psd) } };

                //带账套
                if (username.Contains(":"))
                {
                    // "M01:alice" sends merchant "M01" and username "alice"; with "a:b:c" only the
                    // first two parts are used.
                    var split = username.Split(':');
                    var bm = split[0];
                    username = split[1];
                    paras.Add("merchant", bm);
                }

                paras.Add("username", username);

                result = DoPost(server + ApiUrl.ExternalService_GetUserInfo, paras, true);

                if (result.Success)
                {
                    defineItem = JsonConvert.DeserializeAnonymousType(string.Format("{0}", result.Data), defineItem);

                    //设置值
                    IniUtil.SetValue("ID_USER", defineItem.id_user);

                    var id_gsjg = defineItem.id_gsjg;

                    //如果有值则取
                    if (!string.IsNullOrEmpty(BmShop))
                    {
                        // When SHOP is set, the shop whose bm matches wins; with no match, id_gsjg
                        // becomes null and that null is stored. Without SHOP, the account's own
                        // id_gsjg is kept.
                        id_gsjg = defineItem.shopList.FirstOrDefault(t => t.bm == BmShop)?.id;
                    }

                    IniUtil.SetValue("ID_GSJG", id_gsjg);

                    IniUtil.SetValue("ID_MASTERUSER", defineItem.id_masteruser);
                }

                return result;
            }
            catch (Exception ex)
            {
                // The exception is only logged, and the caller gets the result as it stood before
                // the failure.
                Log.Info($"{"Exception"}=>{ex.Message}");
            }

            return result;
        }
    }
}
