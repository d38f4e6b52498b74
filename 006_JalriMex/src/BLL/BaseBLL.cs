/*
 * Base business-logic class that holds session and device state and sends the HTTP requests its
 * subclasses make. Every property is backed by a static field, so values set through any instance
 * are seen by every other instance: shop and user ids, tickets, app ids and domains. Device and
 * domain values are filled lazily, first from the ini section Global.Remember, then from system
 * queries or Global URLs. Requests pass through DoPost<T>, which rewrites EPD service names, makes
 * the url absolute, signs the parameters and deserializes the JSON reply. DoPostPop, DoGet,
 * DoUpload and GetStream first run CheckParameters, which signs with POP keys and prefixes
 * domain_pop. Failures are logged and become an empty string, false or default, except in
 * GetStream.
 */
using JalriMex.IDAL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    /// <summary>
    /// Properties are instance members over static storage, so a login stored through one BLL
    /// object is used by all later requests from any other BLL object.
    /// </summary>
    public class BaseBLL : BaseUtil, IBLL.IBaseBLL
    {
        /// <summary>
        /// The HTTP helper is per instance, unlike the static session fields; every request method
        /// of this class goes through it.
        /// </summary>
        private HttpClientUtil _client = new HttpClientUtil();
        private static string _domain_esl;
        /// <summary>
        /// These two domains start as empty strings and stay empty until their getters find a
        /// value, so the lookup is retried on each read while nothing is found.
        /// </summary>
        private static string _domain = string.Empty;

        private static string _domain_pop = string.Empty;


        private static string _id_shop;
        private static string _id_masteruser;
        private static string _id_user;
        private static string _id_lszd;


        private static string _device_name;
        private static string _mac;
        private static string _osversion;
        private static string _ip;

        private static string _id_cyuser;

        private static string _data_url;

        private static bool _flag_master_shop;
        private static string _mc_shop;
        private static string _bm_shop;

        private static string _ticket;
        private static string _appid;
        private static string _appsecret;

        private static string _ticket_pop;
        private static string _appid_pop;
        private static string _id_shop_pop;
        private static string _id_masteruser_pop;
        private static string _id_user_pop;


        /// <summary>
        /// DAL
        /// </summary>
        public IBaseDAL DAL { get; set; }
        public IMiddleDAL MiddleDAL { get; set; }

        /// <summary>
        /// ESL域名
        /// </summary>
        public string domain_esl
        {
            // Falls back to Global.UrlESL when empty; unlike domain, it never reads the ini file.
            get
            {
                if (string.IsNullOrEmpty(_domain_esl))
                {
                    _domain_esl = Global.UrlESL;
                }
                return _domain_esl;
            }
            set
            {
                _domain_esl = value;
            }
        }

        /// <summary>
        /// 商户ID
        /// </summary>
        public string id_shop
        {
            get
            {
                return _id_shop;
            }
            set
            {
                _id_shop = value;
            }
        }

        /// <summary>
        /// 总店ID
        /// </summary>
        public string id_masteruser
        {
            get
            {
                return _id_masteruser;
            }
            set
            {
                _id_masteruser = value;
            }
        }

        /// <summary>
        /// 导购员ID
        /// </summary>
        public string id_user
        {
            get
            {
                return _id_user;
            }
            set
            {
                _id_user = value;
            }
        }

        /// <summary>
        /// 领取终端ID
        /// </summary>
        public string id_lszd
        {
            get
            {
                return _id_lszd;
            }
            set
            {
                _id_lszd = value;
            }
        }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string device_name
        {
            get
            {
                // Same three-step lookup as mac, osversion and ip: the cached static field, then
                // the ini key under Global.Remember, then the machine value. The machine value is
                // written back to the ini, so later runs reuse it even if the machine value
                // changes.
                if (string.IsNullOrEmpty(_device_name))
                {
                    _device_name = ini.GetValue(Global.Remember, "DeviceName");
                }
                if (string.IsNullOrEmpty(_device_name))
                {
                    _device_name = Environment.MachineName;
                    ini.SetValue(Global.Remember, "DeviceName", _device_name);
                }
                return _device_name;
            }
            set
            {
                _device_name = value;
            }
        }

        /// <summary>
        /// MAC
        /// </summary>
        public string mac
        {
            get
            {
                if (string.IsNullOrEmpty(_mac))
                {
                    _mac = ini.GetValue(Global.Remember, "MAC");
                }
                if (string.IsNullOrEmpty(_mac))
                {
                    _mac = SystemUtil.GetMAC();
                    ini.SetValue(Global.Remember, "MAC", _mac);
                }
                return _mac;
            }
            set
            {
                _mac = value;
            }
        }

        /// <summary>
        /// 操作系统
        /// </summary>
        public string osversion
        {
            get
            {
                if (string.IsNullOrEmpty(_osversion))
                {
                    _osversion = ini.GetValue(Global.Remember, "Osversion");
                }
                if (string.IsNullOrEmpty(_osversion))
                {
                    _osversion = SystemUtil.GetOSVersion();
                    ini.SetValue(Global.Remember, "Osversion", _osversion);
                }
                return _osversion;
            }
            set
            {
                _osversion = value;
            }
        }

        /// <summary>
        /// IP
        /// </summary>
        public string ip
        {
            get
            {
                if (string.IsNullOrEmpty(_ip))
                {
                    _ip = ini.GetValue(Global.Remember, "IP");
                }
                if (string.IsNullOrEmpty(_ip))
                {
                    _ip = SystemUtil.GetIPLocal();
                    ini.SetValue(Global.Remember, "IP", _ip);
                }
                return _ip;
            }
            set
            {
                _ip = value;
            }
        }


        /// <summary>
        /// 用户ID
        /// </summary>
        public string id_cyuser
        {
            get
            {
                return _id_cyuser;
            }
            set
            {
                _id_cyuser = value;
            }
        }

        /// <summary>
        /// 产品资料库
        /// </summary>
        public string data_url
        {
            get
            {
                return _data_url;
            }
            set
            {
                _data_url = value;
            }
        }

        /// <summary>
        /// 域名
        /// </summary>
        public string domain
        {
            get
            {
                if (string.IsNullOrEmpty(_domain))
                {
                    _domain = ini.GetValue(Global.Remember, "URL");
                    if (string.IsNullOrEmpty(_domain))
                    {
                        if (PUtil.TYPE == PTYPE.ESL)
                        {
                            _domain = Global.UrlESL;
                        }
                        else if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CYPOP)
                        {
                            _domain = Global.UrlLBL;
                        }
                    }
                }
                return _domain;
            }
            set
            {
                _domain = value;
            }
        }


        /// <summary>
        /// 用户是否总店
        /// </summary>
        public bool flag_master_shop
        {
            get
            {
                return _flag_master_shop;
            }
            set
            {
                _flag_master_shop = value;
            }
        }

        /// <summary>
        /// 商户名称
        /// </summary>
        public string mc_shop
        {
            get
            {
                return _mc_shop;
            }
            set
            {
                _mc_shop = value;
            }
        }

        /// <summary>
        /// 商户编码
        /// </summary>
        public string bm_shop
        {
            get
            {
                return _bm_shop;
            }
            set
            {
                _bm_shop = value;
            }
        }
        /// <summary>
        /// 公司专属标识
        /// </summary>
        public static string merchant { get; set; }

        /// <summary>
        /// 认证票据
        /// </summary>
        public string ticket
        {
            get
            {
                return _ticket;
            }
            set
            {
                _ticket = value;
            }
        }

        /// <summary>
        /// 应用ID
        /// </summary>
        public string appid
        {
            get
            {
                return _appid;
            }
            set
            {
                _appid = value;
            }
        }

        /// <summary>
        /// 应用密钥
        /// </summary>
        public string appsecret
        {
            get
            {
                return _appsecret;
            }
            set
            {
                _appsecret = value;
            }
        }

        /// <summary>
        /// POP认证票据
        /// </summary>
        public string ticket_pop
        {
            get
            {
                return _ticket_pop;
            }
            set
            {
                _ticket_pop = value;
            }
        }

        /// <summary>
        /// POP应用ID
        /// </summary>
        public string appid_pop
        {
            get
            {
                return _appid_pop;
            }
            set
            {
                _appid_pop = value;
            }
        }

        /// <summary>
        /// POP商户ID
        /// </summary>
        public string id_shop_pop
        {
            get
            {
                return _id_shop_pop;
            }
            set
            {
                _id_shop_pop = value;
            }
        }

        /// <summary>
        /// POP总店ID
        /// </summary>
        public string id_masteruser_pop
        {
            get
            {
                return _id_masteruser_pop;
            }
            set
            {
                _id_masteruser_pop = value;
            }
        }

        /// <summary>
        /// POP门店ID
        /// </summary>
        public string id_user_pop
        {
            get
            {
                return _id_user_pop;
            }
            set
            {
                _id_user_pop = value;
            }
        }

        /// <summary>
        /// POP域名
        /// </summary>
        public string domain_pop
        {
            // An ini key "POPURL" takes priority over Global.UrlPOP. The resolved value is cached
            // in the static field and never written back to the ini.
            get
            {
                if (string.IsNullOrEmpty(_domain_pop))
                {
                    _domain_pop = ini.GetValue(Global.Remember, "POPURL");
                    if (string.IsNullOrEmpty(_domain_pop))
                    {
                        _domain_pop = Global.UrlPOP;
                    }
                }
                return _domain_pop;
            }
            set
            {
                _domain_pop = value;
            }
        }

        /// <summary>
        /// Plain GET with no signing or url prefixing: the url must already be absolute. Any
        /// exception is logged and yields an empty string rather than propagating.
        /// </summary>
        protected async Task<string> GetAsync(string url)
        {
            try
            {
                string res = await _client.GetAsync(url);
                return res;
            }
            catch (Exception e)
            {
                Log.Info("GetAsync=>" + e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the helper's result, or false when it throws; the optional BackgroundWorker is
        /// handed straight to the helper.
        /// </summary>
        protected async Task<bool> DoDownload(string url, string filename, System.ComponentModel.BackgroundWorker bw = null)
        {
            try
            {
                return await _client.DownloadAsync(url, filename, bw);
            }
            catch (Exception e)
            {
                Log.Info("DoDownload=>" + e.Message);
            }
            return false;
        }

        /// <summary>
        /// 提交请求--电子价签专用
        /// </summary>
        /// <typeparam name="T">回传实体</typeparam>
        /// <param name="url">接口地址</param>
        /// <param name="dics">参数</param>
        /// <param name="sign">是否签名</param>
        /// <param name="log">是否需要写日志</param>
        /// <returns></returns>
        /// <param name="usegzip">Data of the reply may come as gzip+base64 text ("H4s…") and is unpacked</param>
        /// <param name="usekey">signs with Global.SignKey instead of the ticket</param>
        protected async Task<BaseResult> DoPost(string url, Dictionary<string, string> dics, bool sign = true, bool log = true, bool usegzip = false, bool usekey = false)
        {
            // A null result from DoPost<T> is replaced by an empty ServiceResult, so callers
            // always get a BaseResult and Success is true only when State is Done.
            ServiceResult sr = await DoPost<ServiceResult>(url, dics, sign, log, usekey) ?? new ServiceResult();
            BaseResult br = new BaseResult()
            {
                Success = sr.State == ServiceState.Done,
                Data = usegzip ? UnGzip(sr.Data) : sr.Data,
                Level = sr.Level
            };
            // Message is a list on BaseResult; the single service message is appended to it.
            br.Message.Add(sr.Message);
            return br;
        }

        /// <summary>
        /// gzip+base64 text (GZipUtil) unpacked; any other value as it is.
        /// </summary>
        private static object UnGzip(object data)
        {
            // Only a string starting with "H4s" is unpacked; any other string and any non-string
            // Data are returned unchanged.
            return data is string text && text.StartsWith("H4s") ? GZipUtil.GZipDecompressString(text) : data;
        }

        /// <summary>
        /// Shared by all instances; the lock keeps concurrent requests from reading the same
        /// counter value.
        /// </summary>
        private static int _counter = 0;
        private static readonly object _lock = new object();

        /// <summary>
        /// Produces a tag that pairs each request log line with its reply log line. Values cycle
        /// through 0001 to 9999, then 0000; the first call after start returns "0001", and the call
        /// after "9999" returns "0000".
        /// </summary>
        private static string Generate4DigitId()
        {
            lock (_lock)
            {
                _counter = (_counter + 1) % 10000;
                return _counter.ToString("D4");
            }
        }

        protected async Task<T> DoPost<T>(string url, Dictionary<string, string> dics, bool sign = true, bool log = true, bool usekey = false)
        {
            try
            {
                #region 处理数字标签电池标签接口不同问题
                // Only for EPD labels on the ESL product: the first matching service name is
                // replaced everywhere in the url, and a url naming ResourceService is never also
                // checked for TemplateService.
                if (EditionConfig.STYPE == ESLTYPE.EPD && Product.Type == PCLASS.ESL)
                {
                    if (url.Contains("ResourceService"))
                    {
                        url = url.Replace("ResourceService", "EpdResourceService");
                    }
                    else if (url.Contains("TemplateService"))
                    {
                        url = url.Replace("TemplateService", "EpdTemplateService");
                    }
                }
                #endregion
                if (!url.ToLower().Contains("http") && !url.ToLower().Contains("https"))
                {
                    url = domain + url;
                    if (!url.ToLower().Contains("http"))
                    {
                        url = "http://" + url;
                    }

                }
                //增加验证
                if (sign && !dics.ContainsKey("sign"))
                {
                    // For the ESL product this writes Global.SignKeyESL into the shared static
                    // ticket, so later reads of ticket from any instance return that key.
                    if (Product.Type == PCLASS.ESL && !usekey)
                    {
                        ticket = Global.SignKeyESL;
                    }
                    // The signature covers the parameters present at this point, so "sign" itself
                    // is excluded. The caller's dictionary is changed in place; if dics is null,
                    // the ContainsKey call above throws and the method returns default.
                    string signs = SignUtil.SignRequest(dics, usekey ? Global.SignKey : ticket);
                    dics.Add("sign", signs);
                }
                // The sign entry added above becomes part of the posted body.
                string parameters = _client.BuildQuery(dics, true);
                // The tag is taken even when logging is off, which keeps the counter advancing
                // once per request.
                string ran = Generate4DigitId();
                if (log) Log.Info("[" + ran + "]请求报文：" + url + "?" + parameters);
                string res = await _client.PostAsync(url, parameters);
                if (log)
                {
                    string info = $"{res}";
                    // Only the logged copy of the reply is cut, to 3000 characters plus "..."; the
                    // full reply is still deserialized.
                    int len = 3000;
                    if (info.Length > len)
                    {
                        info = info.Substring(0, len) + "...";
                    }
                    Log.Info("[" + ran + "]返回报文：" + info);
                }
                // A null reply or a JSON deserialization error both end in default(T), which is
                // null for ServiceResult, so DoPost and DoPostPop then build an unsuccessful
                // result.
                if (res == null) return default(T);
                T t = JsonConvert.DeserializeObject<T>(res);
                return t;
            }
            catch (Exception e)
            {
                Log.Info("WebPost=>" + e.Message);
            }
            return default(T);
        }

        protected async Task<BaseResult> DoUpload(string url, Dictionary<string, string> dics, string filename)
        {
            BaseResult br = new BaseResult();
            try
            {
                // A missing or empty filename skips the request entirely and returns a BaseResult
                // that was never filled.
                if (!string.IsNullOrEmpty(filename) && System.IO.File.Exists(filename))
                {

                    // Signs with POP keys and prefixes domain_pop, the same as DoPostPop.
                    CheckParameters(ref url, ref dics);
                    // The query string is built only for the log line; the upload itself sends
                    // dics and the file.
                    string parameters = _client.BuildQuery(dics, true);
                    Log.Info("请求报文：" + url.ToLower() + "?" + parameters);
                    string res = await _client.PostUploadAsync(url, dics, filename);
                    string info = $"{res}";
                    Log.Info("返回报文：" + res);
                    // A null reply keeps the empty BaseResult; a parse error is caught below and
                    // returns it as well.
                    if (res != null)
                    {
                        ServiceResult srr = JsonConvert.DeserializeObject<ServiceResult>(res);
                        br.Success = srr.State == ServiceState.Done;
                        br.Data = srr.Data;
                        br.Message.Add(srr.Message);
                        br.Level = srr.Level;
                    }
                    return br;
                }
            }
            catch (Exception e)
            {
                Log.Info("DoUpload=>" + e.Message);
            }
            return br;
        }

        protected async Task<T> DoGet<T>(string url, Dictionary<string, string> dics, bool log = true)
        {
            try
            {
                // Parameters are signed and then sent as a query string after "?"; the logged
                // reply is cut at 1000 characters, not 3000 as in DoPost<T>.
                CheckParameters(ref url, ref dics);
                string parameters = _client.BuildQuery(dics, true);
                if (log) Log.Info("请求报文：" + url.ToLower() + "?" + parameters);
                string res = await _client.GetAsync(url + "?" + parameters);
                if (log)
                {
                    string info = $"{res}";
                    int len = 1000;
                    if (info.Length > len)
                    {
                        info = info.Substring(0, len) + "...";
                    }
                    Log.Info("返回报文：" + info);
                }

                if (res == null) return default(T);
                T t = JsonConvert.DeserializeObject<T>(res);
                return t;
            }
            catch (Exception e)
            {
                Log.Info("DoGet=>" + e.Message);
            }
            return default(T);
        }

        protected async Task<System.IO.Stream> GetStream(string url, Dictionary<string, string> dics, bool log = true)
        {
            // Always signs, using Global.SignKeyPOP because login is false, so no appid is added.
            CheckParameters(ref url, ref dics, true, false);
            string parameters = _client.BuildQuery(dics, true);
            if (log) Log.Info("请求报文：" + url.ToLower() + "?" + parameters);
            // Has no try/catch, so network errors reach the caller, and the caller owns and must
            // dispose the returned stream.
            System.IO.Stream res = await _client.GetStreamAsync(url + "?" + parameters);
            if (res != null)
            {
                return res;
            }
            return null;
        }

        /// <summary>
        /// 提交请求--标签系统专用
        /// </summary>
        /// <typeparam name="T">回传实体</typeparam>
        /// <param name="url">接口地址</param>
        /// <param name="dics">参数</param>
        /// <param name="sign">是否进行sign签名验证</param>
        /// <param name="log">是否写日志</param>
        /// <param name="login">是否已登录,即账户是否授权过</param>
        /// <returns></returns>
        /// <param name="usegzip">as DoPost</param>
        /// <param name="unzipPopData">Data of the POP reply may come as gzip+base64 text, as with usegzip</param>
        protected async Task<BaseResult> DoPostPop(string url, Dictionary<string, string> dics, bool sign = true, bool log = true, bool login = true, bool usegzip = false, bool unzipPopData = false)
        {
            // Must run before DoPost<T>. It adds "sign" and makes the url absolute with
            // domain_pop, so DoPost<T> skips its own ESL signing and domain prefix. Without this
            // step the request would be signed with ticket or Global.SignKeyESL and sent to domain
            // instead. The EPD service rename in DoPost<T> still applies.
            CheckParameters(ref url, ref dics, sign, login);
            // usekey is not passed, so it is false; the sign and url steps inside DoPost<T> are
            // already settled by CheckParameters.
            ServiceResult sr = await DoPost<ServiceResult>(url, dics, sign, log) ?? new ServiceResult();
            BaseResult br = new BaseResult()
            {
                Success = sr.State == ServiceState.Done,
                Data = usegzip || unzipPopData ? UnGzip(sr.Data) : sr.Data,
                Level = sr.Level
            };
            br.Message.Add(sr.Message);
            return br;
        }

        /// <summary>
        /// 处理公用参数
        /// </summary>
        /// <param name="url">接口地址</param>
        /// <param name="dics">接口参数</param>
        /// <param name="sign">是否请求验证</param>
        /// <param name="login">是否已登录,即账户是否授权过</param>
        private void CheckParameters(ref string url, ref Dictionary<string, string> dics, bool sign = true, bool login = true)
        {
            #region 增加验证
            // When sign is false, or the caller already supplied "sign", nothing is added and the
            // url step below still runs.
            if (sign && !dics.ContainsKey("sign"))
            {
                // Before login, Global.SignKeyPOP is the key. After login, the session's
                // ticket_pop is used instead; if ticket_pop is still empty, that value is what
                // SignRequest receives.
                string key = Global.SignKeyPOP;
                if (login)
                {
                    key = ticket_pop;
                    //增加登录用户应用ID参数
                    if (!dics.ContainsKey("appid") && !string.IsNullOrEmpty(appid_pop))
                    {
                        // appid is added before signing, so the signature covers it; it is skipped
                        // when the caller set one or appid_pop is empty.
                        dics.Add("appid", appid_pop);
                    }
                }

                string signs = SignUtil.SignRequest(dics, key);
                dics.Add("sign", signs);
            }
            #endregion

            if (!url.ToLower().Contains("http") && !url.ToLower().Contains("https"))
            {

                if (!string.IsNullOrEmpty(domain_pop))
                {
                    url = domain_pop + url;
                }
                if (!url.ToLower().Contains("http"))
                {
                    url = "http://" + url;
                }

            }
        }
    }
}
