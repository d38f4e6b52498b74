/*
 * Contract for a client that connects, updates its online state asynchronously, and raises
 * PrintEvent with an untyped payload and a template id.
 */
using System;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public delegate void PrintDelegate(Object list, string id_template);

    public interface IMQTTBLL
    {
        event PrintDelegate PrintEvent;
        event EventHandler OnLineEvent;
        void Connect();
        Task AsyncUpdateState(int flag_online);
    }
}
