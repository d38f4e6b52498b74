/*
 * Contract with Start and Stop methods for an HTTP listener.
 */
namespace JalriMex.IBLL
{
    public interface IHttpListenerBLL
    {
        void Start();
        void Stop();
    }
}
