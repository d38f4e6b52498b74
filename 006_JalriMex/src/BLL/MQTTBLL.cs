/*
 * Keeps a device connected to an MQTT broker, feeds each incoming message to StartPrint and
 * reports online state to a web service. Connect creates the client once and starts a background
 * loop. Every two seconds until it connects or _stop is set, the loop fetches broker settings
 * through MqttModel, connects and subscribes to the returned topic. A successful subscribe clears
 * _Disconnected and reports online; a disconnect sets it, raises OnLineEvent, restarts the loop
 * and reports offline. Broker settings come from a device registration cached in a static field
 * shared by all instances.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using MQTTnet;
using MQTTnet.Core.Client;
using MQTTnet.Core.Packets;
using MQTTnet.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    public partial class MQTTBLL : BaseBLL, IMQTTBLL
    {
        /// <summary>
        /// This holds the cached registration result; once it is set, MqttModel returns it without
        /// another request, for every instance.
        /// </summary>
        private static MqttModel _MqttModel = null;

        public bool _stop { get; set; } = false;
        private static readonly object _lock = new object();

        public event PrintDelegate PrintEvent;
        public event EventHandler OnLineEvent;

        /// <summary>
        /// Holds 1 between a disconnect and the next successful subscribe. It stops duplicate
        /// disconnect handling and silences connection-failure logs while the retry loop runs.
        /// </summary>
        private int _Disconnected = 0;

        public MqttClient _mqttClient { get; set; }

        /// <summary>
        /// Last online state sent to the server. It starts at 2, which matches neither 0 nor 1, so
        /// the first UpdateState call always posts.
        /// </summary>
        private int _flag_online = 2;

        public void Connect()
        {
            ConnectMqttServerAsync();
        }

        private void ConnectMqttServerAsync()
        {

            // Only the first call builds the client and attaches handlers; repeated calls leave
            // the existing client as it is.
            if (this._mqttClient == null)
            {
                _mqttClient = new MqttClientFactory().CreateMqttClient() as MqttClient;
                _mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                _mqttClient.Connected += MqttClient_Connected;
                _mqttClient.Disconnected += MqttClient_Disconnected;

                Reconnect();
            }

        }


        private void Reconnect()
        {
            Task.Run(async () =>
            {
                // The loop ends when the client reports connected or when _stop is set by a
                // registration failure; otherwise it retries after a 2 second pause.
                while (this._mqttClient == null || !this._mqttClient.IsConnected)
                {
                    if (_stop)
                    {
                        break;
                    }
                    await ConnectMqttServer();
                    await Task.Delay(2000);
                }
            });
        }

        private async Task ConnectMqttServer()
        {
            try
            {
                // If registration has not succeeded, this model is null and the reads below throw.
                // The catch turns that into a logged failure, and the loop tries again.
                var model = await MqttModel();
                var options = new MqttClientTcpOptions
                {
                    Server = model.mqtthost,
                    ClientId = model.client_id,
                    UserName = model.username,
                    Password = model.password,
                    CleanSession = false,
                    KeepAlivePeriod = TimeSpan.FromSeconds(60)
                };

                await _mqttClient.ConnectAsync(options);

                if (_mqttClient.IsConnected)
                {
                    await SubscribeMqttServerAsync(model.topic);
                }

            }
            catch (Exception ex)
            {
                // While recovering from a disconnect, failures are retried silently instead of
                // being logged every two seconds.
                if (this._Disconnected == 1)
                {
                    return;
                }
                Log.Info("MQTT Connection failed=>" + ex.Message);
            }
        }

        private async Task SubscribeMqttServerAsync(string topic)
        {
            if (string.IsNullOrEmpty(topic))
            {
                Log.Info("MQTT The topic cannot be empty");
                return;
            }

            if (this._mqttClient == null || !this._mqttClient.IsConnected)
            {
                Log.Info("MQTT Not connected");
                return;
            }

            await this._mqttClient.SubscribeAsync(new List<TopicFilter>
            {
                new TopicFilter(topic, MqttQualityOfServiceLevel.AtMostOnce)
            });

            Log.Info($"MQTT Subscribed topic [{topic}] succeed");

            this._Disconnected = 0;
            // Online is reported only after the subscription is in place, not on the raw Connected
            // event.
            UpdateState(1);
        }

        private void MqttClient_Connected(object sender, EventArgs e)
        {
            Log.Info("MQTT Connected");
            OnLineEvent?.Invoke("Connected", null);
        }

        private void MqttClient_Disconnected(object sender, EventArgs e)
        {
            if (_Disconnected == 1)
            {
                return;
            }

            _Disconnected = 1;
            Log.Info("MQTT Disconnected");
            OnLineEvent?.Invoke("Disconnected", null);

            Reconnect();

            UpdateState(0);
        }

        public async void UpdateState(int flag_online)
        {
            await AsyncUpdateState(flag_online);
        }

        public async Task AsyncUpdateState(int flag_online)
        {
            try
            {
                // Posts only on a change. The cached value is updated before the request, so a
                // failed post is not repeated for the same state.
                if (flag_online == _flag_online)
                    return;

                _flag_online = flag_online;
                var dics = new Dictionary<string, string>
                {
                    { "flag_online",flag_online.ToString() },
                    { "devicesn",EncryptUtil.Md5($"{id_shop}{mac}") },
                    { "id_merchant",id_masteruser },
                    { "id_store",id_shop},
                };
                // The sign is computed over the four fields above, so it has to be added last.
                dics.Add("sign", SignUtil.SignRequest(dics, Global.SignKey));
                var br = await DoPost($"{domain}/externalservice/setdeviceonlinestate", dics, false, true);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
        }

        private void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            string json = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);

            Log.Info($"MQTT==>{json}");

            // Parsing and printing run synchronously in the client's receive callback, serialized
            // by the lock in StartPrint.
            StartPrint(json);
        }

        /// <summary>
        /// 动态查询MQTT
        /// </summary>
        private async Task<MqttModel> MqttModel()
        {
            try
            {
                // Registers only when nothing is cached and domain, mac, id_masteruser and id_shop
                // are all set. Otherwise it returns the cached value, which may still be null.
                if (MQTTBLL._MqttModel == null && !string.IsNullOrEmpty(domain) && !string.IsNullOrEmpty(mac)
                && !string.IsNullOrEmpty(id_masteruser) && !string.IsNullOrEmpty(id_shop))
                {
                    var dics = new Dictionary<string, string>
                    {
                         { "devicekind","posprint" },//设备类型为vipprint:叫号屏、posprint:小票打印机、cardprint:标签打印机
                         { "devicesn",EncryptUtil.Md5($"{id_shop}{mac}") },
                         { "devicemc",device_name },
                         { "id_merchant",id_masteruser },
                         { "id_store",id_shop},
                    };
                    dics.Add("sign", SignUtil.SignRequest(dics, Global.SignKey));
                    var br = await DoPost($"{domain}/externalservice/registerdevice", dics, false, true);
                    if (br.Success && br.Data != null)
                    {
                        MQTTBLL._MqttModel = JsonConvert.DeserializeObject<MqttModel>(br.Data?.ToString() ?? "");
                    }
                    else if (!br.Success)
                    {
                        // A failed response that carries any message sets _stop and ends the
                        // reconnect loop; a failure without a message leaves the loop retrying.
                        if (br.Message.Any())
                        {
                            _stop = true;
                            Log.Info($"MQTT后台接口异常，停止轮询请求");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
            }
            return MQTTBLL._MqttModel;
        }
    }
}
