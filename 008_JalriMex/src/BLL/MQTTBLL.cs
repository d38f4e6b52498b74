/*
 * Connects this print client to an MQTT broker, turns each received message into label print rows,
 * and keeps a local report of every batch. Connect creates the client once and starts a background
 * retry loop. Each attempt first registers the device over HTTP to get broker settings, then
 * connects and subscribes to the returned topic. Online and offline changes are posted back to the
 * server. Each message payload, which may be gzip-compressed, is parsed into Tb_Shopsp_Print rows
 * under a lock. The rows are saved as a PrintReport and handed to PrintEvent. PrintReportBLL lists
 * these reports, marks them printed and soft-deletes them.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using MQTTnet;
using MQTTnet.Core.Client;
using MQTTnet.Core.Packets;
using MQTTnet.Core.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    /// <summary>
    /// Keeps one MqttClient per instance. The broker settings and the print lock are static, so
    /// every instance shares them.
    /// </summary>
    public class MQTTBLL : BaseBLL ,IBLL.IMQTTBLL
    {
        /// <summary>
        /// Set to true once registration is rejected with messages. The retry loop in Reconnect
        /// checks it on each pass and ends.
        /// </summary>
        public bool _stop { get; set; } = false;

        public event IBLL.PrintDelegate PrintEvent;
        public event EventHandler OnLineEvent;

        /// <summary>
        /// Filled by the MqttModel getter after a successful registration. After that no further
        /// registerdevice requests are made.
        /// </summary>
        private static MqttModel _MqttModel = null;
        private static object _lock = new object();

        /// <summary>
        /// Becomes 1 on the first disconnect event and returns to 0 only after a subscribe
        /// succeeds. Until then, further disconnect events and connect-failure logs are skipped.
        /// </summary>
        private int _Disconnected = 0;
        /// <summary>
        /// Starts at 2, which is neither 0 nor 1, so the first reported state is always posted.
        /// </summary>
        private int _flag_online = 2;
        public MqttClient _mqttClient { get; set; }

        public MQTTBLL()
        {
        }

        public void Connect()
        {
            ConnectMqttServerAsync();
        }

        /// <summary>
        /// Does nothing while a client already exists, so repeated Connect calls never add
        /// duplicate event handlers or start extra loops.
        /// </summary>
        private void ConnectMqttServerAsync()
        {
            if (_mqttClient == null)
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
            // Runs without being awaited. It tries once, then waits 2 seconds before the next try,
            // until the client reports connected or _stop is set.
            Task.Run(async () =>
            {
                while (_mqttClient == null || !_mqttClient.IsConnected)
                {
                    if (_stop)
                        break;

                    await ConnectMqttServer();
                    Thread.Sleep(2 * 1000);
                }
            });
        }

        private async Task ConnectMqttServer()
        {
            try
            {
                // The MqttModel getter may make a blocking HTTP request, so it is read on a pool
                // thread.
                MqttModel model = await Task.Run(() => MqttModel);
                // The model is null when the shop settings are empty or registration failed. The
                // loop then simply tries again on its next pass.
                if (model != null)
                {
                    // With CleanSession false the broker is asked to keep this client id's session
                    // between connections. The client sends keep-alive pings every 60 seconds.
                    MqttClientTcpOptions options = new MqttClientTcpOptions
                    {
                        Server = model.mqtthost,
                        ClientId = model.client_id,
                        UserName = model.username,
                        Password = model.password,
                        CleanSession = false,
                        KeepAlivePeriod = TimeSpan.FromSeconds(60 * 1)
                    };

                    await _mqttClient.ConnectAsync(options);
                    if (!_mqttClient.IsConnected)
                        return;

                    await SubscribeMqttServerAsync(model.topic);
                }
            } 
            catch (Exception ex)
            {
                // While a disconnect is being handled, failed attempts are not logged, which keeps
                // the 2-second loop from filling the log.
                if (_Disconnected == 1)
                    return;

                Log.Info($"MQTT Connection failed=>{ex.Message}");
            }
        }

        private async Task SubscribeMqttServerAsync(string topic)
        {
            if (string.IsNullOrEmpty(topic))
            {
                Log.Info($"MQTT The topic cannot be empty");
                return;
            }

            if (_mqttClient == null || !_mqttClient.IsConnected)
            {
                Log.Info($"MQTT Not connected");
                return;
            }

            // At-most-once delivery means a message sent while the client is offline or
            // mid-reconnect is not redelivered.
            await _mqttClient.SubscribeAsync(new List<TopicFilter>
               {
                    new TopicFilter(topic, MqttQualityOfServiceLevel.AtMostOnce)
               }
            );

            Log.Info($"MQTT Subscribed topic [{topic}] succeed");
            // A successful subscribe is what counts as back online: disconnect handling is
            // re-armed and state 1 is reported.
            _Disconnected = 0;
            UpdateState(1);
        }

        private void MqttClient_Connected(object sender, EventArgs e)
        {
            Log.Info($"MQTT Connected");
            OnLineEvent?.Invoke("Connected", null);
        }

        private void MqttClient_Disconnected(object sender, EventArgs e)
        {
            // Several disconnect events can arrive in one outage. Only the first one starts a new
            // Reconnect loop and reports state 0.
            if (_Disconnected == 1)
                return;

            _Disconnected = 1;
            Log.Info($"MQTT Disconnected");
            OnLineEvent?.Invoke("Disconnected", null);

            Reconnect();

            UpdateState(0);
        }

        /// <summary>
        /// Fire-and-forget wrapper for event handlers. AsyncUpdateState catches its own exceptions,
        /// so nothing escapes here.
        /// </summary>
        public async void UpdateState(int flag_online)
        {
            await AsyncUpdateState(flag_online);
        }

        public async Task AsyncUpdateState(int flag_online)
        {
            await Task.Run(() =>
            {
                try
                {
                    // Posts only when the state actually changes. For example, 1 followed by 1
                    // sends one request, while 1 then 0 sends two.
                    if(flag_online == _flag_online)
                        return;

                    _flag_online = flag_online;

                    Dictionary<string, string> param = new Dictionary<string, string>
                    {
                        { "flag_online",flag_online.ToString() },
                        { "devicesn",EncryptUtil.Md5(id_shop + mac) },
                        { "id_merchant",id_masteruser },
                        { "id_store",id_shop }                      
                    };

                    // The signature is computed over the four fields above and then added to them,
                    // so every field must be in place before this line.
                    param.Add("sign", SignUtil.SignRequest(param, Global.SignKey));
                    BaseResult result = DoPost(domain + "/externalservice/setdeviceonlinestate", param);
                }
                catch (Exception ex)
                {
                    Log.Info("MQTTBLL=>UpdateState=>Exception=>" + ex.Message);
                }
            });
        }

        private void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            // The payload bytes are read as UTF-8 text. They may be plain JSON or a compressed
            // string that StartPrint expands.
            string json = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            Log.Info($"MQTT==>{json}");

            StartPrint(json);
        }

        private MqttModel MqttModel
        {
            get
            {
                try
                {
                    // Registration only happens while nothing is cached and domain, mac,
                    // id_masteruser and id_shop are all set. Otherwise the cached value, or null,
                    // is returned.
                    if (_MqttModel == null && !string.IsNullOrEmpty(domain) && !string.IsNullOrEmpty(mac) && !string.IsNullOrEmpty(id_masteruser) && !string.IsNullOrEmpty(id_shop))
                    {
                        // The device serial is an MD5 of shop id plus MAC, matching the devicesn
                        // sent by AsyncUpdateState, so both requests identify the same device.
                        Dictionary<string, string> param = new Dictionary<string, string>
                        {
                            { "devicekind", "posprint" },
                            { "devicesn", EncryptUtil.Md5(id_shop + mac) },
                            { "devicemc", device_name },
                            { "id_merchant", id_masteruser },
                            { "id_store", id_shop }
                        };

                        param.Add("sign", SignUtil.SignRequest(param, Global.SignKey));
                        BaseResult result = DoPost(domain + "/externalservice/registerdevice", param);

                        if (result.Success && result.Data != null)
                            _MqttModel = JsonConvert.DeserializeObject<MqttModel>(result.Data?.ToString() ?? "");
                        else if(!result.Success && result.Message.Any()) {
                            _stop = true;
                            Log.Info($"MQTT后台接口异常，停止轮询请求");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Info("MQTTBLL=>Register=>Exception=>" + ex.Message);
                }

                return _MqttModel;
            }
        }

        private void StartPrint(string json)
        {
            // The lock is static, so messages from every instance are parsed, saved and raised one
            // at a time, in the order they take the lock.
            lock (_lock)
            {
                try
                {
                    // Text starting with "H4s" is treated as compressed and expanded with
                    // GZipUtil. The inner data field is checked the same way below.
                    if (json.StartsWith("H4s"))
                        json = GZipUtil.GZipDecompressString(json);

                    MqttResult mqttResult = JsonConvert.DeserializeObject<MqttResult>(json);
                    if (mqttResult == null || mqttResult?.data == null)
                    {
                        Log.Info($"MQTT序列化数据错误");
                        return;
                    }

                    string data = mqttResult.data;
                    string table = mqttResult?.table;
                    // One new GUID is shared by every row of this message. It ties the saved
                    // report to the rows passed to PrintEvent, and PrintReportBLL.Update later
                    // uses it to mark the report printed.
                    string id_print = Guid.NewGuid().ToString();

                    if (data.StartsWith("H4s"))
                        data = GZipUtil.GZipDecompressString(data);

                    List<Tb_Shopsp_Print> list = new List<Tb_Shopsp_Print>();
                    // The data field holds a JSON array of bill details, each mapped to one print
                    // row.
                    List<Td_Bill_Chst_Detail> detaillist = JsonConvert.DeserializeObject<List<Td_Bill_Chst_Detail>>(data);
                    foreach (var item in detaillist)
                    {
                        string totalxh = item.totalxh ?? "";
                        // Trims trailing zeros of each side, e.g. "1.00/19.00" becomes "1/19". A
                        // value without a decimal point, like "10/20", is kept as it is. Parts after a
                        // second "/" are dropped.
                        if (totalxh.Contains("/"))
                        {
                            string[] arr = totalxh.Split('/');
                            var totalxhnum = arr[0].Contains(".") ? arr[0].TrimEnd('0').TrimEnd('.') : arr[0];
                            var totalxhqty = arr[1].Contains(".") ? arr[1].TrimEnd('0').TrimEnd('.') : arr[1];

                            totalxh = $"{totalxhnum}/{totalxhqty}";
                        }

                        string goodsxh = item.goodsxh ?? "";
                        // Same trimming as totalxh: for example "2.0/5.50" becomes "2/5.5".
                        if (goodsxh.Contains("/"))
                        {
                            string[] arr = goodsxh.Split('/');
                            var goodsxhnum = arr[0].Contains(".") ? arr[0].TrimEnd('0').TrimEnd('.') : arr[0];
                            var goodsxhqty = arr[1].Contains(".") ? arr[1].TrimEnd('0').TrimEnd('.') : arr[1];

                            goodsxh = $"{goodsxhnum}/{goodsxhqty}";
                        }

                        // Counts are cast to int, so any fractional Qty or PickQty is truncated.
                        // The numeric text fields go through Digit.
                        list.Add(new Tb_Shopsp_Print
                        {
                            xh = item.Sortid,
                            count = (int)item.Qty,
                            barcode = item.barcode,
                            bm = item.GoodsCode,//商品编码
                            mc = item.GoodsName,
                            dj_ls = item.GoodsVolume.Digit(),
                            dw = item.unit,
                            gg = item.size,
                            name_area = item.name_area,//商品区域
                            bzq = item.ShelfLife.ToString() ?? "",

                            bz = item.remarks,
                            mc_store = mc_shop,
                            mc_spfl = item.name_GoodsClass,
                            id_masteruser = item.id_merchant,
                            name_customer = item.name_customer,

                            id = item.id,
                            billcount = (int)item.PickQty,
                            container_type = item.name_ContainerType,//容器类型
                            code = item.code,//系统单据号
                            dh = item.dh,//单据号
                            rq_create = item.rq_create,
                            id_bill = item.id_bill,
                            billxh = item.Sortid,
                            totalqty = item.totalqty.Digit(),//商品订购总数量
                            goodssortid = item.goodssortid.Digit(),//订单内该商品序号
                            qty = item.Qty.Digit(),//该商品数量

                            totalxh = totalxh, //订单明细商品总序号/订单该单位总数量  例如：1/19
                            goodsxh = goodsxh, //订单内该商品序号/该商品该总数量
                        });
                    }

                    list.ForEach(t => t.id_print = id_print);

                    // The whole row list is serialized and compressed into one report, with the
                    // message's table value stored as its template id.
                    AddPrintReport(GZipUtil.GZipCompressString(JsonConvert.SerializeObject(list, "", false, false)), table, id_print);
                    // The report insert runs on another task, so print handlers may run before the
                    // row is saved.
                    PrintEvent?.Invoke(list, table);
                }
                catch (Exception)
                {
                }
            }
        }

        private void AddPrintReport(string json, string id_template, string id)
        {
            // Runs without being awaited. A failed insert is only logged and does not affect the
            // print.
            Task.Run(() =>
            {
                try
                {
                    PrintReport report = new PrintReport
                    {
                        content_template = json,
                        id_template = id_template,
                        id = id,
                        rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        flag_delete = 0
                    };

                    DAL.Insert<PrintReport>(report);
                }
                catch (Exception ex)
                {
                    Log.Info("AddPrintReport=>" + ex.Message);
                }
            });
        }
    }

    /// <summary>
    /// Reads and updates the PrintReport rows saved by MQTTBLL through DAL.
    /// </summary>
    public class PrintReportBLL : BaseBLL, IBLL.IPrintReportBLL
    {
        public BaseResult GetList(Hashtable ht)
        {
            BaseResult result = new BaseResult
            {
                Success = false,
                Message = new List<string> { "查询失败" }
            };

            try
            {
                // Single quotes are doubled because both dates are placed directly in the SQL text
                // built below.
                string rq_b = $"{ht["rq_b"]}".Replace("'", "''");
                string rq_e = $"{ht["rq_e"]}".Replace("'", "''");
                string state = $"{ht["state"]}";
                // The caller's Hashtable is cleared and reused as the query filter, so the
                // caller's original keys are gone after this call.
                ht.Clear();
                ht.Add("flag_delete", 0);
                ht.Add("___", SCBuild.Text($"(rq_create >='{rq_b}' and rq_create <='{rq_e}')"));

                int sort = 0;
                // rq_create is stored as "yyyy-MM-dd HH:mm:ss" text. Sorting it as text gives
                // newest first.
                List<PrintReport> list = DAL.QueryList<PrintReport>(ht).OrderByDescending(t => t.rq_create).ToList();
                if (!string.IsNullOrEmpty(state))
                {
                    // A state that does not parse becomes 0, so for example "x" lists only
                    // unprinted reports.
                    int.TryParse(state, out int flag_state);
                    list = list.Where(t => t.flag_state == flag_state).ToList();
                }

                List<Ts_LabelFormat> tempalates = null;
                if (File.Exists(DirUtil.LabelTemplate))
                {
                    string json = TextUtil.ReadToFile(DirUtil.LabelTemplate, null);
                    tempalates = JsonConvert.DeserializeObject<List<Ts_LabelFormat>>(json);
                }

                // Numbers the rows from 1 in the newest-first order. The template name comes from
                // the label template file, matched by id ignoring case, and is null if the file or
                // a match is missing.
                foreach (PrintReport item in list)
                {
                    sort++;
                    item.sort = sort.ToString();
                    item.state = item.flag_state == 1 ? "已打印" : "未打印";
                    item.mc_template = tempalates != null ? tempalates.FirstOrDefault(t => t.ID.ToLower() == item.id_template.ToLower())?.Name : null;
                }

                result.Data = list;
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("PrintReportBLL=>GetList=>Exception=>" + ex.Message);
                Log.Info(result.Message.FirstOrDefault());
            }

            return result;
        }

        public BaseResult Update(Hashtable ht) 
        {
            BaseResult result = new BaseResult();
            try
            {
                // 更新为已打印
                string id = ht["id_print"]?.ToString() ?? "";

                // Marks the report whose id matches the batch's id_print as printed (flag_state
                // 1).
                string sql = "update tb_print_report set flag_state=1 where id=@id";
                DAL.Execute(sql, new { id });
            }
            catch (Exception ex)
            {
                Log.Info("PrintReportBLL=>Update=>Exception=>" + ex.Message);

                result.Success = false;
                result.Message.Clear();
                result.Message.Add("更新失败");
                return result;
            }

            return result;
        }

        public BaseResult Delete(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                string id = ht["id"]?.ToString() ?? "";

                // Soft delete: the row is kept, and GetList skips it through its flag_delete = 0
                // filter.
                string sql = "update tb_print_report set flag_delete=1 where id=@id";
                DAL.Execute(sql, new { id });
            }
            catch (Exception ex)
            {
                Log.Info("PrintReportBLL=>Delete=>Exception=>" + ex.Message);

                result.Success = false;
                result.Message.Clear();
                result.Message.Add("删除失败");
                return result;
            }

            result.Success = true;
            result.Message.Clear();
            result.Message.Add("删除成功");
            return result;
        }
    }
}
