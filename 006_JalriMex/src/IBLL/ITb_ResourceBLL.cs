/*
 * Contract for resources: a synchronous list, a network list, and async add, edit, delete and
 * batch add, each from Hashtable input.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface ITb_ResourceBLL
    {
        List<Resource> GetList();

        Task<BaseResult> Add(Hashtable ht);

        Task<BaseResult> Edit(Hashtable ht);

        Task<BaseResult> Delete(Hashtable ht);
        Task<BaseResult> BatchAdd(Hashtable ht);

        Task<List<Resource>> GetNetworkList(Hashtable ht);
    }
}
