/*
 * Contract for the printer's MQTT client: connect, push online state asynchronously, and raise
 * PrintEvent with a payload and template id, or OnLineEvent.
 */
using JalriMex.LabelBuild.Model;
using System;
using System.Threading.Tasks;

namespace JalriMex.IBLL
{
    public delegate void PrintDelegate(object list, string id_template);
    /// <summary>
    /// 打印机MQTT客户端实现mqtt接口类
    /// </summary>
    public interface IMQTTBLL
    {
        event PrintDelegate PrintEvent;
        event EventHandler OnLineEvent;
        void Connect();
        Task AsyncUpdateState(int flag_online);
    }
}
