/*
 * Contract for settings: URL setup, platform lookup, bulk-adding Ts_Local entries, reading a value
 * by bm, listing components, saving and deleting.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.IBLL
{
    public interface ISettingBLL
    {
        void SetUrl();

        BaseResult GetPlatform(Hashtable ht);

        void AddRang(List<Ts_Local> list);
        object GetVal<T>(string bm);

        List<Tb_Component> GetList();

        BaseResult Save(Hashtable ht);
        BaseResult Delete(Hashtable ht);
    }
}
