using JalriMex.CcTool.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalriMex.CcTool.IBLL
{
    public interface IMQTTBLL
    {
        /// <summary>Connects to the label cloud's broker (retrying) and queues the price changes it pushes.</summary>
        void Connect();

        Task DisconnectAsync();

        /// <summary>Writes the pushed price changes into the local list.</summary>
        void UpdateItems(List<MqttMsg> list);
    }
}
