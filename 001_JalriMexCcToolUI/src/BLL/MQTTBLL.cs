using Dapper;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using MQTTnet;
using MQTTnet.Core.Client;
using MQTTnet.Core.Packets;
using MQTTnet.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace JalriMex.CcTool.BLL
{
    /// <summary>
    /// Price changes pushed by the BSJ label cloud: the login (SendBLL.Check) names the broker and
    /// topic; each message (one MqttMsg or a list of them, JSON) is queued in QueueUtil.mqttMsgs,
    /// which FrmGoodsManager drains into UpdateItems.
    /// </summary>
    public class MQTTBLL : BaseBLL, IMQTTBLL
    {
        public ISendBLL SendBLL { get; set; }

        public MqttClient _mqttClient { get; set; }

        private bool _stop;

        /// <summary>A second call while a client exists does nothing.</summary>
        public void Connect()
        {
            _stop = false;
            if (_mqttClient != null)
            {
                return;
            }
            _mqttClient = new MqttClientFactory().CreateMqttClient() as MqttClient;
            _mqttClient.ApplicationMessageReceived += (_o, _e) => Received(Encoding.UTF8.GetString(_e.ApplicationMessage.Payload));
            _mqttClient.Connected += (_o, _e) => Log.Info("MQTT Connected");
            _mqttClient.Disconnected += (_o, _e) =>
            {
                Log.Info("MQTT Disconnected");
                if (_o == _mqttClient)
                {
                    Reconnect();
                }
            };
            Reconnect();
        }

        /// <summary>Retries every 2 seconds until connected and subscribed, or stopped.</summary>
        private void Reconnect()
        {
            var client = _mqttClient;
            Task.Run(async () =>
            {
                while (!_stop && client == _mqttClient && !client.IsConnected)
                {
                    try
                    {
                        BaseResult br = SendBLL.Check();
                        if (br.Data is AppIdModel app)
                        {
                            await client.ConnectAsync(new MqttClientTcpOptions
                            {
                                Server = app.mqtthost,
                                Port = app.mqttport,
                                ClientId = $"{app.appid}_{ini.GetValue("ESLSETTING", "STORESCODE")}",
                                UserName = app.appid,
                                Password = app.appsecret,
                                CleanSession = false,
                                KeepAlivePeriod = TimeSpan.FromSeconds(60)
                            });
                            await client.SubscribeAsync(new List<TopicFilter> { new TopicFilter(app.topic, MqttQualityOfServiceLevel.AtMostOnce) });
                            Log.Info($"MQTT Subscribed topic [{app.topic}] succeed");
                            return;
                        }
                        Log.Info($"MQTT login failed=>{br.Message.Find(t => !string.IsNullOrEmpty(t))}");
                    }
                    catch (Exception ex)
                    {
                        Log.Info($"MQTT Connection failed=>{ex.Message}");
                    }
                    await Task.Delay(2000);
                }
            });
        }

        public async Task DisconnectAsync()
        {
            _stop = true;
            var client = _mqttClient;
            _mqttClient = null;
            if (client != null)
            {
                await client.DisconnectAsync();
            }
        }

        private void Received(string json)
        {
            Log.Info($"MQTT==>{json}");
            var list = json.TrimStart().StartsWith("[") ? JsonConvert.DeserializeObject<List<MqttMsg>>(json) : new List<MqttMsg> { JsonConvert.DeserializeObject<MqttMsg>(json) };
            list?.FindAll(t => !string.IsNullOrEmpty(t?.barcode)).ForEach(QueueUtil.mqttMsgs.Enqueue);
        }

        /// <summary>
        /// The good of each barcode takes the new name (when given) and retail price; it sells at
        /// the promotion price while today is within cx_start..cx_end, else at the retail price.
        /// dj_ls_old keeps the retail price it had.
        /// </summary>
        public void UpdateItems(List<MqttMsg> list)
        {
            using var conn = Open();
            conn.Open();
            using var tran = conn.BeginTransaction();
            foreach (var item in list)
            {
                bool promotion = item.dj_cx > 0 && (item.cx_start ?? DateTime.MinValue) <= DateTime.Now && DateTime.Now <= (item.cx_end ?? DateTime.MaxValue);
                conn.Execute("update tb_shopsp set mc = coalesce(@mc, mc), dj_ls_old = dj_ls, dj_ls = @dj_ls, dj_yj = @dj_ls, dj_tj = @dj_tj where barcode = @barcode;",
                    new { mc = string.IsNullOrEmpty(item.mc) ? null : item.mc, item.dj_ls, dj_tj = promotion ? item.dj_cx : item.dj_ls, item.barcode }, tran);
            }
            tran.Commit();
        }
    }
}
