/*
 * Contract for an asynchronous login from Hashtable input and a parameterless Get, each returning
 * BaseResult.
 */
using JalriMex.LabelBuild.Model;
using System.Collections;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface IAccountBLL
    {
        Task<BaseResult> Login(Hashtable ht);
        Task<BaseResult> Get();
    }
}
