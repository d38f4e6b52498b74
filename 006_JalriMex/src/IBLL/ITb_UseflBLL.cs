/*
 * Contract for the async Tb_Usefl list and its add, edit, stop, delete and sort operations, each
 * from Hashtable input.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface ITb_UseflBLL
    {
        Task<List<Tb_Usefl>> GetList();

        Task<BaseResult> Add(Hashtable ht);
        Task<BaseResult> Edit(Hashtable ht);
        Task<BaseResult> Stop(Hashtable ht);
        Task<BaseResult> Delete(Hashtable ht);
        Task<BaseResult> Sort(Hashtable ht);
    }
}
