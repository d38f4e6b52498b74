/*
 * Contract applying an update from raw bytes, returning whether it succeeded.
 */
namespace JalriMex.IBLL
{
    public interface ISysUpdateBLL
    {
        bool ExecUpdate(byte[] bytes);
    }
}
