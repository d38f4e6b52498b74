/*
 * Supplies the shop list and tracks the currently selected shop through the shared id_shop value,
 * which GetList reads and SetShopId writes. Shop data comes from a JSON file for the CYVIBEX and
 * SHPOP types and from the database for all others. GetList returns a name-to-id dictionary. When
 * the shop changes under those two types, SetShopId refreshes the login's shop details, and under
 * SHPOP it also reloads the account.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JalriMex.BLL
{
    public class Tb_ShopBLL : BaseBLL, ITb_ShopBLL
    {
        public IAccountBLL AccountBLL { get; set; }

        public Dictionary<string, object> GetList()
        {
            List<Tb_Shop> list = new List<Tb_Shop>();

            Dictionary<string, object> shopList = new Dictionary<string, object>();

            //验收与POP版读取的门店信息重新处理
            if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
            {
                if (File.Exists(DirUtil.ShopData))
                {
                    string json = TextUtil.ReadToFile(DirUtil.ShopData, null);
                    // Sorting by bm first means that when two shops share a name, the one with the
                    // lower code keeps the dictionary entry.
                    list = JsonConvert.DeserializeObject<List<Tb_Shop>>(json).OrderBy(t => t.bm).ToList();
                }
            }
            else
            {
                list = DAL.QueryList<Tb_Shop>(new { flag_delete = 0, flag_state = 1 }).ToList();
                var jmd = list.Where(t => t.flag_type == 5);
                var jmdModel = jmd != null ? jmd.FirstOrDefault(t => t.id == id_shop) : null;
                // If the current shop has flag_type 5, the list shrinks to that shop alone, so it
                // cannot pick any other shop.
                if (jmdModel != null)
                {
                    list = list.Where(t => t.id == jmdModel.id).ToList();
                }

                // The blank entry is added after filtering, so in this branch it always comes
                // first and maps "" to "".
                list.Insert(0, new Tb_Shop() { bm = "", id = "", mc = "" });
            }

            foreach (var item in list)
            {
                // Only the first shop with a given name is kept, because Add would throw on a
                // duplicate key.
                if (!shopList.ContainsKey(item.mc))
                {
                    shopList.Add(item.mc, item.id);
                }
            }

            return shopList;
        }

        public string GetShopId()
        {
            return id_shop;
        }

        public BaseResult SetShopId(string id)
        {
            BaseResult baseResult = new BaseResult() { Success = true };

            try
            {
                // This is set before anything else, so the new id stays even if the file read or
                // the account reload below fails.
                id_shop = id;
                //验收及POP版时需要把当前门店信息更新为当前管理门店
                if ((PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP) && File.Exists(DirUtil.ShopData))
                {
                    string json = TextUtil.ReadToFile(DirUtil.ShopData, null);
                    var list = JsonConvert.DeserializeObject<List<Tb_Shop>>(json).OrderBy(t => t.bm).ToList();
                    var shopModel = list.FirstOrDefault(t => t.id == id_shop);
                    // If no shop matches, the code and name become null and the master flag
                    // becomes false.
                    LoginInfo.bm_shop = shopModel?.bm;
                    LoginInfo.mc_shop = shopModel?.mc;
                    LoginInfo.flag_master_shop = shopModel?.id == "1";
                    //管理门店变更后需要重新处理账号权限
                    if (PUtil.TYPE == PTYPE.SHPOP)
                    {
                        baseResult = AccountBLL.Get();
                        if (!baseResult.Success)
                        {
                            // The account call's own messages are replaced by this single one.
                            baseResult.Message.Clear();
                            baseResult.Message.Add("切换失败，请重新登录");
                            return baseResult;
                        }
                    }
                }
            }
            catch (Exception)
            {
                baseResult.Success = false;
                baseResult.Message.Clear();
                baseResult.Message.Add("门店切换失败");
                return baseResult;
            }

            return baseResult;
        }

    }
}
