/*
 * Contract for Tb_Shopsp data: a synchronous list, async item, category, bill and print queries,
 * request posting and editing, state and Zkmcx updates, and bulk adding.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface ITb_ShopspBLL
    {
        /// <summary>
        /// Callers may omit both arguments and get total 1 with an empty lang.
        /// </summary>
        List<Tb_Shopsp> GetList(int total = 1, string lang = "");
        Task<BaseResult> GetItemData(Hashtable ht);
        Task<BaseResult> GetCategoryData(Hashtable ht);
        Task<BaseResult> GetItemBill(Hashtable ht);
        Task<BaseResult> GetBillTitle(Hashtable ht = null);
        Task<BaseResult> GetBillQuery(Hashtable ht);
        Task<BaseResult> PostRequest(Hashtable ht);
        Task<BaseResult> EditRequest(Hashtable ht);
        Task<BaseResult> UpdateState(Hashtable ht);
        Task<BaseResult> UpdateZkmcx(Hashtable ht);
        /// <summary>
        /// update_price defaults to true when a caller omits it.
        /// </summary>
        void AddRang(List<Tb_Shopsp_Db> list, bool update_price = true);
        Task<BaseResult> GetChstJhdPrint(Hashtable ht);
        Task<BaseResult> GetNewItemData(Hashtable ht);
    }
}
