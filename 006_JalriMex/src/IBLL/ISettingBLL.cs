/*
 * Contract for settings: SetUrl, fetching the platform, bulk-adding Ts_Local rows, reading a typed
 * value by the key bm, listing components, and saving or deleting entries.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface ISettingBLL
    {
        void SetUrl();
        Task<BaseResult> GetPlatform(Hashtable ht = null);
        void AddRang(List<Ts_Local> list);
        T GetVal<T>(string bm);
        List<Tb_Component> GetList();
        Task<BaseResult> Save(Hashtable ht);
        BaseResult Delete(Hashtable ht);
    }
}
