/*
 * Contract for reading shop data as a dictionary and for getting, or asynchronously setting, a
 * shop id.
 */
using JalriMex.LabelBuild.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface ITb_ShopBLL
    {
        Dictionary<string, object> GetList();
        string GetShopId();
        Task<BaseResult> SetShopId(string id);
    }
}
