/*
 * Contract with one parameterless Update method that returns nothing.
 */
namespace JalriMex.IBLL
{
    public interface IDbUpdateBLL
    {
        void Update();
    }
}
