/*
 * Contract for a single Update call that takes nothing and returns nothing.
 */
namespace JalriMex.IBLL
{
    public interface IDbUpdateBLL
    {
        void Update();
    }
}
