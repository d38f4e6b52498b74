using JalriMex.CcTool.Model;
using System.Collections.Concurrent;

namespace JalriMex.CcTool.Utility
{
    public class QueueUtil
    {
        /// <summary>Price changes received by MQTT, drained by FrmGoodsManager into MQTTBLL.UpdateItems.</summary>
        public static ConcurrentQueue<MqttMsg> mqttMsgs = new ConcurrentQueue<MqttMsg>();

        /// <summary>Requests to reload the goods list; FrmGoodsManager collapses them into one reload.</summary>
        public static ConcurrentQueue<int> QueueRefresh = new ConcurrentQueue<int>();
    }
}
