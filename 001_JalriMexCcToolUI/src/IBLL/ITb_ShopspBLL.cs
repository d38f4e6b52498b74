using JalriMex.CcTool.Model;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.CcTool.IBLL
{
    public interface ITb_ShopspBLL
    {
        /// <summary>The whole local list, by barcode.</summary>
        List<Tb_Shopsp> GetList(Hashtable ht);

        /// <summary>One page (page from 0, pageSize) of the weighed goods; Data is a List&lt;Tb_Shopsp&gt;.</summary>
        BaseResult GetItemData(Hashtable ht);

        /// <summary>Adds new goods and updates known ones (by barcode); prices only when updatePrice.</summary>
        void AddRang(List<Tb_Shopsp> list, bool updatePrice, bool clear);

        /// <summary>Removes the goods (by barcode); null removes them all.</summary>
        void BatchDelete(List<Tb_Shopsp> list);

        /// <summary>Puts the goods in line for the label cloud; returns those that cannot go, with why.</summary>
        List<CyESLModel> AddESL(List<Tb_Shopsp> list);

        void Download(string url, string path);

        /// <summary>Pulls the goods kept on the device at ip into the local list.</summary>
        BaseResult Async(string ip);
    }
}
