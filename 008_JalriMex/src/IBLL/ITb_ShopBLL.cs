/*
 * Contract for listing shops as a dictionary and getting or setting the shop id.
 */
using JalriMex.LabelBuild.Model;
using System.Collections.Generic;

namespace JalriMex.IBLL
{
    public interface ITb_ShopBLL
    {
        Dictionary<string, object> GetList();
        string GetShopId();
        BaseResult SetShopId(string id);
    }
}
