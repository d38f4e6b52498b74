/*
 * Contract for async Create, Query and GetList calls, each taking a Hashtable and returning
 * BaseResult.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface IPayServiceBLL
    {
        Task<BaseResult> Create(Hashtable ht);
        Task<BaseResult> Query(Hashtable ht);
        Task<BaseResult> GetList(Hashtable ht);
    }
}
