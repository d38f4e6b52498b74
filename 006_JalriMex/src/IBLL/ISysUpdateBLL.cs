/*
 * Contract for applying an update from a byte array, reporting the outcome as a bool.
 */
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public interface ISysUpdateBLL
    {
        Task<bool> ExecUpdate(byte[] bytes);
    }
}
