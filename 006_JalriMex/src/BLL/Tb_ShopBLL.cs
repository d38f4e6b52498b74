/*
 * Lists shops and switches the current shop. For the CYVIBEX and SHPOP types the shop list comes
 * from a local JSON file ordered by bm; for other types it comes from the data layer. GetList
 * turns that list into a name-to-id map. SetShopId stores the chosen id in id_shop, which GetList
 * and GetShopId also read, and for the file-based types copies the matching shop's details into
 * LoginInfo.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    public class Tb_ShopBLL : BaseBLL, ITb_ShopBLL
    {
        public IAccountBLL AccountBLL { get; set; }

        public Dictionary<string, object> GetList()
        {
            List<Tb_Shop> shops = new List<Tb_Shop>();
            Dictionary<string, object> result = new Dictionary<string, object>();
            if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
            {
                if (File.Exists(DirUtil.ShopData))
                {
                    string text = TextUtil.ReadToFile(DirUtil.ShopData, null);
                    shops = JsonConvert.DeserializeObject<List<Tb_Shop>>(text).OrderBy(t => t.bm).ToList();
                }
            }
            else
            {
                shops = DAL.QueryList<Tb_Shop>(new { pageSize = 0, pageNumber = 1 }).ToList();

                // If the current id_shop belongs to a shop with flag_type 5, the list shrinks to
                // that one shop; otherwise every shop stays.
                var shopList = shops?.Where(t => t.flag_type == 5);
                var jmdModel = shopList?.FirstOrDefault(t => t.id == id_shop);
                if (jmdModel != null)
                {
                    shops = shops.Where(t => t.id == jmdModel.id).ToList();
                }

                // A blank entry goes first, so the map starts with key "" mapped to "".
                shops.Insert(0, new Tb_Shop() { bm = "", id = "", mc = "" });
            }

            foreach (Tb_Shop shop in shops)
            {
                // When two shops share a name, the first one's id is kept and later ones are
                // skipped.
                if (!result.ContainsKey(shop.mc))
                {
                    result.Add(shop.mc, shop.id);
                }
            }

            return result;
        }

        public string GetShopId()
        {
            return id_shop;
        }

        public async Task<BaseResult> SetShopId(string id)
        {
            var result = new BaseResult() { Success = true };
            try
            {
                // id_shop is set before the lookup, so it keeps the new value even when the lookup
                // or account refresh fails.
                id_shop = id;
                if ((PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP) && File.Exists(DirUtil.ShopData))
                {
                    string text = TextUtil.ReadToFile(DirUtil.ShopData, null);
                    List<Tb_Shop> shops = JsonConvert.DeserializeObject<List<Tb_Shop>>(text).OrderBy(t => t.bm).ToList();

                    var shopInfo = shops.FirstOrDefault(t => t.id == id_shop);
                    LoginInfo.bm_shop = shopInfo?.bm;
                    LoginInfo.mc_shop = shopInfo?.mc;
                    // With no matching shop, shopInfo?.id is null, so the flag becomes false.
                    LoginInfo.flag_master_shop = shopInfo?.id == "1";
                    if (PUtil.TYPE == PTYPE.SHPOP)
                    {
                        result = await AccountBLL.Get();

                        if (!result.Success)
                        {
                            // The account's messages are replaced by one asking the user to log in
                            // again.
                            result.Message.Clear();
                            result.Message.Add("切换失败，请重新登录");
                            return result;
                        }
                    }
                }
            }
            catch (Exception)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("门店切换失败");

                return result;
            }
            return result;
        }
    }
}
