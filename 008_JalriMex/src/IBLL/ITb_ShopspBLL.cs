/*
 * Contract for Tb_Shopsp item data: listing, item, category and bill queries, posting and editing
 * requests, state and Zkmcx updates, and bulk adding database rows, where update_price defaults to
 * true.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.IBLL
{
    public interface ITb_ShopspBLL
    {
        List<Tb_Shopsp> GetList(int total = 1);
        BaseResult GetItemData(Hashtable ht);
        BaseResult GetCategoryData(Hashtable ht);
        BaseResult GetItemBill(Hashtable ht);
        BaseResult GetBillTitle(Hashtable ht);
        BaseResult GetBillQuery(Hashtable ht);

        BaseResult PostRequest(Hashtable ht);
        BaseResult EditRequest(Hashtable ht);
        BaseResult UpdateState(Hashtable ht);
        BaseResult UpdateZkmcx(Hashtable ht);

        void AddRang(List<Tb_Shopsp_Db> list, bool update_price = true);
        BaseResult GetChstJhdPrint(Hashtable ht);
        BaseResult GetNewItemData(Hashtable ht);
    }
}
