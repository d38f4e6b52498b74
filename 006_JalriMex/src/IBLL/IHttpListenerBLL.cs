/*
 * Contract for starting and stopping a listener, both without arguments or result.
 */
namespace JalriMex.IBLL
{
    public interface IHttpListenerBLL
    {
        void Start();
        void Stop();
    }
}
