/*
 * Handles template usage categories, a two-level tree of parents and children held by a remote
 * service. GetList fetches every category and flattens it into display order: each root is
 * followed by its children, with indented names and status texts. Add, Edit, Stop and Delete each
 * send one request through DoPostPop. Sort recomputes sort_id for the whole list after a move and
 * posts the id-to-position map. Errors are only logged, and each method returns what it had so
 * far, which for the BaseResult methods is a fresh BaseResult if the request never completed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.BLL
{
    public class Tb_UseflBLL : BaseBLL, JalriMex.IBLL.ITb_UseflBLL
    {
        public async Task<List<Tb_Usefl>> GetList()
        {
            List<Tb_Usefl> res = new List<Tb_Usefl>();
            try
            {
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"mc", ""},
                    {"flag_stop", ""}
                };
                var br = await DoPostPop(ApiUrl.POP_TemplateUseflService_GetList, parameter);
                if (br.Success && br.Data != null)
                {
                    List<Tb_Usefl> list = JsonConvert.DeserializeObject<List<Tb_Usefl>>(br.Data.ToString());
                    // Deleted entries are dropped after ordering by sort_id, so both roots and
                    // children keep their server order in the output.
                    list = list.OrderBy(t => t.sort_id).Where(t => t.flag_delete != 1).ToList();
                    // Roots are the entries whose id_father is the string "0"; every other entry
                    // is treated as a child.
                    var f_list = list.Where(t => t.id_father == "0").ToList();
                    var p_list = list.Except(f_list).ToList();
                    foreach (var f in f_list)
                    {
                        res.Add(f);
                        // Children are appended directly after their parent; a child whose
                        // id_father matches no root never reaches the result.
                        foreach (var p in p_list)
                        {
                            if (p.id_father == f.id)
                            {
                                // Indenting mc marks the child visually in a flat list, and pname
                                // keeps the parent's unindented name.
                                p.mc = "       " + p.mc;
                                p.pname = f.mc;
                                res.Add(p);
                                f.child = true;
                            }
                        }
                    }

                    foreach (Tb_Usefl ctl in res)
                    {
                        // mc_stop shows the current state, while stop holds the label for the
                        // opposite toggle action; for example, flag_stop 1 shows stopped with an
                        // enable action.
                        ctl.mc_stop = ctl.flag_stop == 1 ? "停用" : "正常";
                        ctl.stop = ctl.flag_stop == 1 ? "启用" : "停用";
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return res;
        }

        public async Task<BaseResult> Add(Hashtable ht)
        {
            var br = new BaseResult();
            try
            {
                object val = ht["model"];
                // A missing key or a value of another type leaves model null, and the method
                // returns the empty BaseResult without sending any request.
                Tb_Usefl model = val as Tb_Usefl;
                if (model != null)
                {
                    // Only id, code, mc and the parent are projected out of the model, so a new
                    // category is saved without its other fields.
                    var st = new { id = "", code = "", mc = "", id_father = "" };
                    var json = JsonConvert.SerializeObject(model);
                    st = JsonConvert.DeserializeAnonymousType(json, st);
                    json = JsonConvert.SerializeObject(st);
                    Dictionary<string, string> parameter = new Dictionary<string, string>()
                    {
                        {"data", json}
                    };
                    br = await DoPostPop(ApiUrl.POP_TemplateUseflService_Save, parameter);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return br;
        }
        public async Task<BaseResult> Edit(Hashtable ht)
        {
            var br = new BaseResult();
            try
            {
                object val = ht["model"];
                Tb_Usefl model = val as Tb_Usefl;
                if (model != null)
                {
                    var json = JsonConvert.SerializeObject(model);
                    Dictionary<string, string> parameter = new Dictionary<string, string>()
                    {
                        {"data", json}
                    };
                    // Edit posts to the same save endpoint as Add but sends every serialized field
                    // of the model.
                    br = await DoPostPop(ApiUrl.POP_TemplateUseflService_Save, parameter);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return br;
        }

        public async Task<BaseResult> Stop(Hashtable ht)
        {
            var br = new BaseResult();
            try
            {
                string id = string.Format("{0}", ht["id"]);
                // flag_stop is passed through as given, so the caller decides whether the category
                // is stopped or resumed.
                string flag_stop = string.Format("{0}", ht["flag_stop"]);
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"id", id},
                    {"flag_stop", flag_stop}
                };
                br = await DoPostPop(ApiUrl.POP_TemplateUseflService_ChangeState, parameter);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return br;
        }
        public async Task<BaseResult> Delete(Hashtable ht)
        {
            var br = new BaseResult();
            try
            {
                string id = string.Format("{0}", ht["id"]);
                Dictionary<string, string> parameter = new Dictionary<string, string>()
                {
                    {"id", id}
                };
                br = await DoPostPop(ApiUrl.POP_TemplateUseflService_Delete, parameter);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return br;
        }

        public async Task<BaseResult> Sort(Hashtable ht)
        {
            var br = new BaseResult();
            try
            {
                object val = ht["list"];
                List<Tb_Usefl> res = val as List<Tb_Usefl>;
                if (res != null)
                {
                    string type = string.Format("{0}", ht["type"]);
                    string id = string.Format("{0}", ht["id"]);
                    // The first loop renumbers the list 0 to count-1 in its given order, so the
                    // move rules below work on positions rather than stale sort values.
                    int count = res.Count;
                    for (int i = 0; i < count; i++)
                    {
                        Tb_Usefl ctl = res[i];
                        ctl.sort_id = i;
                    }
                    for (int i = 0; i < count; i++)
                    {
                        Tb_Usefl ctl = res[i];
                        if (ctl.id == id)
                        {
                            // Type 1 moves the target to the top: every item gets its index plus
                            // one and the target gets 0. For example, four items with the target
                            // third give 1, 2, 0, 4.
                            if (type == "1")
                            {
                                for (int z = 0; z < count; z++)
                                    res[z].sort_id = z + 1;
                                ctl.sort_id = 0;
                            }
                            else if (type == "2")
                            {
                                // Type 2 swaps the target with its predecessor by lowering its
                                // value and raising the one above; a target already at 0 is left
                                // where it is.
                                if (ctl.sort_id > 0)
                                {
                                    ctl.sort_id--;
                                    if (i > 0)
                                        res[i - 1].sort_id++;
                                }
                            }
                            else if (type == "3")
                            {
                                // Type 3 moves the target down one by raising its value and
                                // lowering the next item's value.
                                ctl.sort_id++;
                                if (i < count - 1)
                                    res[i + 1].sort_id--;
                            }
                            else if (type == "4")
                            {
                                // Moving to bottom takes count - 1, and every item after the
                                // target steps up by one so all values stay distinct.
                                for (int z = i + 1; z < count; z++)
                                    res[z].sort_id = z - 1;
                                // For example, four items with the target second give 0, 3, 1, 2.
                                ctl.sort_id = count - 1;
                            }
                        }
                    }
                    // The id-to-sort_id map is sent as JSON; ToDictionary throws on duplicate ids,
                    // which the catch logs without sending anything.
                    Dictionary<string, int> dics = res.ToDictionary(p => p.id, p => p.sort_id);
                    string data = JsonConvert.SerializeObject(dics);
                    Dictionary<string, string> parameter = new Dictionary<string, string>()
                    {
                        {"data", data}
                    };
                    br = await DoPostPop(ApiUrl.POP_TemplateUseflService_SetSort, parameter);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return br;
        }
    }
}
