/*
 * Manages a two-level list of Tb_Usefl categories, all held on the server and reached through
 * WebDoPost. GetList fetches every entry and arranges it for display: each top-level entry is
 * followed by its indented children, and status texts are filled in. Add and Edit both post to the
 * same save service; Add strips the model down to three fields first, while Edit sends it whole.
 * Stop and Delete forward an id, and Sort renumbers sort_id locally before sending an id-to-order
 * map.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.BLL
{
	/// <summary>
	/// Each method catches its exceptions and logs them, returning either an empty list or the
	/// BaseResult built so far.
	/// </summary>
	public class Tb_UseflBLL : BaseBLL, IBLL.ITb_UseflBLL
    {
        public List<Tb_Usefl> GetList() 
        {
            List<Tb_Usefl> list = new List<Tb_Usefl>();
            try
            {
                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    {"mc" , "" },
                    {"flag_stop" , "" },
                };

                // Empty mc and flag_stop are sent as filters, so the request asks for all entries,
                // stopped ones included.
                BaseResult result = WebDoPost(ApiUrl.POP_TemplateUseflService_GetList, param, true, true, true);
                if (result.Success && result.Data != null)
                {
                    List<Tb_Usefl> data = JsonConvert.DeserializeObject<List<Tb_Usefl>>(result.Data.ToString());
                    // Ordering by sort_id happens before the split, so both parents and the
                    // children under each parent keep that order.
                    data = data.OrderBy(t => t.sort_id).Where(t=> t.flag_delete != 1).ToList();
                    // Top-level entries have id_father "0". A child whose parent is not among them
                    // never gets added to the output list.
                    List<Tb_Usefl> lists = data.Where(t => t.id_father == "0").ToList();
                    List<Tb_Usefl> listson = data.Except(lists).ToList();
                    foreach (var item1 in lists)
                    {
                        list.Add(item1);
                        foreach (var item2 in listson)
                        {
                            if (item2.id_father == item1.id)
                            {
                                // The leading spaces indent child names in the display list. pname
                                // records the parent's name, and child marks the parent as having
                                // children.
                                item2.mc = "       " + item2.mc;
                                item2.pname = item1.mc;
                                list.Add(item2);
                                item1.child = true;
                            }
                        }
                    }

                    foreach (var item in list)
                    {
                        // mc_stop shows the current state (停用 stopped or 正常 normal). stop holds
                        // the opposite action for a toggle, so a stopped entry offers 启用 enable.
                        item.mc_stop = item.flag_stop == 1 ? "停用" : "正常";
                        item.stop = item.flag_stop == 1 ? "启用" : "停用";
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            return list;
        }

        public BaseResult Add(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                Tb_Usefl usefl = ht["model"] as Tb_Usefl;
                // Without a Tb_Usefl under "model", nothing is sent and a new BaseResult is
                // returned.
                if (usefl == null)
                    return result;

                // Serves only as the target shape for DeserializeAnonymousType, so only mc,
                // mc_desc and id_father survive the JSON round trip.
                var define = new { mc = "", mc_desc = "", id_father = "" };
                string json = JsonConvert.SerializeObject(usefl, "", false, false);
                define = JsonConvert.DeserializeAnonymousType(json, define);

                // 因为新增和修改使用的不是同一个实体类，需要删除多余的字段以免参数传输到服务器异常
                json = JsonConvert.SerializeObject(define, "", false, false);
                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    {"data" , json }
                };

                result = WebDoPost(ApiUrl.POP_TemplateUseflService_Save, param, true, true, true);
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            return result;
        }

        public BaseResult Edit(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                Tb_Usefl usefl = ht["model"] as Tb_Usefl;
                if (usefl == null)
                    return result;

                // Unlike Add, the whole model is serialized, so its id and every other property go
                // to the same save service.
                string json = JsonConvert.SerializeObject(usefl, "", false, false);
                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    {"data" , json }
                };

                result = WebDoPost(ApiUrl.POP_TemplateUseflService_Save, param, true, true, true);
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            return result;
        }

        public BaseResult Stop(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                // Interpolation turns a missing key into an empty string rather than null.
                string id = $"{ht["id"]}";
                string flag_stop = $"{ht["flag_stop"]}";
                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    {"id" , id},
                    {"flag_stop" , flag_stop}
                };

                result = WebDoPost(ApiUrl.POP_TemplateUseflService_ChangeState, param, true, true, true);
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            return result;
        }

        public BaseResult Delete(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                string id = $"{ht["id"]}";
                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    {"id" , id}
                };

                result = WebDoPost(ApiUrl.POP_TemplateUseflService_Delete, param, true, true, true);
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            return result;
        }

        public BaseResult Sort(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                var list = ht["list"];
                // Anything under "list" that is not a List<Tb_Usefl> ends the call with a new
                // BaseResult and no request.
                var temp_list = list as List<Tb_Usefl>;
                if (temp_list == null)
                    return result;

                string type = $"{ht["type"]}";
                string id = $"{ht["id"]}";
                int count = temp_list.Count;
                // Renumbers from the list's current order first, so each sort_id equals its index
                // before the chosen item is moved.
                for (int i = 0; i < count; i++)
                {
                    var item = temp_list[i];
                    item.sort_id = i;
                }
                for (int i = 0; i < count; i++)
                {
                    var item = temp_list[i];
                    if (item.id == id)
                    {
                        if (type == "1")//是否设为顶部
                        {
                            for (int j = 0; j < count; j++)
                            {
                                temp_list[j].sort_id = j + 1;
                            }
                            item.sort_id = 0;
                        }
                        else if (type == "2" && item.sort_id > 0)//是否上移 sort_id从0开始递增
                        {
                            // Up swaps with the row above: with A=0, B=1 and B chosen, the result
                            // is B=0, A=1. The sort_id > 0 check leaves the first row in place.
                            item.sort_id--;
                            if (i > 0)
                            {
                                temp_list[i - 1].sort_id++;
                            }
                        }
                        else if (type == "3")//是否下移
                        {
                            // Down swaps with the row below. On the last row nothing is below, so
                            // only its own value grows by one.
                            item.sort_id++;
                            if (i < count - 1)
                            {
                                temp_list[i + 1].sort_id--;
                            }
                        }
                        else if (type == "4")//是否设为底部
                        {
                            // Bottom: every row below the chosen item moves up by one, then the
                            // chosen item takes count-1.
                            for (int j = i + 1; j < count; j++)
                            {
                                temp_list[j].sort_id = j - 1;
                            }
                            item.sort_id = count - 1;
                        }
                    }
                }

                // ToDictionary throws on a repeated id. The catch then logs it and no request is
                // sent.
                var dic = temp_list.ToDictionary(p => p.id, p => p.sort_id);
                string json = JsonConvert.SerializeObject(dic, "", false, false);

                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    { "data", json }
                };

                result = WebDoPost(ApiUrl.POP_TemplateUseflService_SetSort, param, true, true, true);
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            return result;
        }
    }
}
