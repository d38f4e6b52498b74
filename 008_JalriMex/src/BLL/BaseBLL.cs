/*
 * Holds the client's session and device settings in static fields that every BaseBLL instance
 * shares, and wraps one HTTP client per instance for signed GET, POST, upload, stream and download
 * calls. Some settings are read lazily from the ini Remember section, and when missing are taken
 * from the system and written back. Relative URLs are made absolute and parameters are signed in
 * one of two ways: CheckParameters uses the POP URL and POP keys, while DoPost<T> uses domain and
 * ticket. WebDoPost runs CheckParameters before DoPost<T>, so the sign and absolute URL it adds
 * make DoPost<T> skip its own signing and prefixing. Network failures are caught and logged, and
 * the call returns an empty, default or false result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security.Authentication;

using JalriMex.IBLL;
using JalriMex.IDAL;
using JalriMex.LabelBuild;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Model.SYS;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.BLL
{
    /// <summary>
    /// 公用
    /// </summary>
    public class BaseBLL : BaseUtil, IBaseBLL
    {
        #region 公用变量
        /// <summary>
        /// Each network call in this class goes through this client; every BaseBLL instance has its
        /// own.
        /// </summary>
        private HttpClientUtil _client = new HttpClientUtil();

        public IBaseDAL DAL { get; set; }

        public IMiddleDAL MiddleDAL { get; set; }

        /// <summary>
        /// These backing fields are static, so a value set through one instance, such as id_shop,
        /// is seen by every other instance and subclass.
        /// </summary>
        private static string _esl_domain;
        private static string _id_shop;
        private static string _id_masteruser;
        private static string _id_user;
        private static string _id_lszd;
        private static string _device_name;
        private static string _mac;
        private static string _lang;
        private static string _osversion;
        private static string _ip;
        private static string _id_cyuser;
        private static string _data_url;
        private static bool _flag_master_shop;
        private static string _mc_shop;
        private static string _bm_shop;

        /// <summary>
        /// Used by DoPost&lt;T&gt; as the signing key; for the ESL product it is overwritten there
        /// with Global.ESL_SignKey.
        /// </summary>
        private static string _ticket;

        /// <summary>
        /// Signing key CheckParameters uses when login is true.
        /// </summary>
        private static string _ticket_pop;
        private static string _appid;
        private static string _id_shop_pop;
        private static string _id_masteruser_pop;
        private static string _id_user_pop;

        /// <summary>
        /// Falls back to Global.UrlESL whenever the stored value is null or empty, so assigning an
        /// empty string restores the default on the next read.
        /// </summary>
        public string esl_domain
        {
            get
            {
                if (string.IsNullOrEmpty(_esl_domain))
                {
                    _esl_domain = Global.UrlESL;
                }

                return _esl_domain;
            }
            set
            {
                _esl_domain = value;
            }
        }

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
        /// Lookup order is the cached static value, then ini Remember/DeviceName, then the machine
        /// name. The machine name is saved to the ini so later runs read it from there. mac,
        /// osversion and ip follow the same pattern.
        /// </summary>
        public string device_name
        {
            get
            {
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
        /// Unlike the neighbouring properties, this has no system fallback and returns null or
        /// empty when the ini has no Lang entry.
        /// </summary>
        public string lang
        {
            get
            {
                if (string.IsNullOrEmpty(_lang))
                {
                    _lang = ini.GetValue(Global.Remember, "Lang");
                }

                return _lang;
            }
            set
            {
                _lang = value;
            }
        }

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
        /// Starts empty so the first read of domain triggers the lookup below.
        /// </summary>
        private static string _domain = string.Empty;
        /// <summary>
        /// The ini URL entry takes precedence. Otherwise the default depends on PUtil.TYPE. For any
        /// other type the value stays empty and the lookup repeats on every read.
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
        /// Static auto-property, shared across all instances like the field-backed settings.
        /// </summary>
        public static string merchant { get; set; }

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
        /// Backed by _appid; CheckParameters adds it to signed requests as "appid".
        /// </summary>
        public string appid_pop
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
        #endregion 公用变量
        #region GET
        /// <summary>
        /// Sends the URL exactly as given, with no signing or prefixing. A failure returns
        /// string.Empty, which looks the same to the caller as an empty response body.
        /// </summary>
        protected string GetAsync(string url)
        {
            try
            {
                return _client.GetAsync(url);
            }
            catch (Exception ex)
            {
                Log.Info("GetAsync=>" + ex.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// The BackgroundWorker is passed straight to the client. Any exception is logged and
        /// reported as false.
        /// </summary>
        protected bool DoDownload(string url, string filename, BackgroundWorker bw = null)
        {
            try
            {
                return _client.DownloadFileWithResumeAsync(url, filename, bw);
            }
            catch (Exception ex)
            {
                Log.Info("DoDownload=>" + ex.Message);
            }

            return false;
        }
        #endregion GET
        #region POST

        /// <summary>
        /// When filename is empty or the file does not exist, the method returns a fresh BaseResult
        /// without contacting the server. Parameters are signed and the URL resolved through
        /// CheckParameters with its defaults, so ticket_pop and appid are used.
        /// </summary>
        protected BaseResult DoUpload(string url, Dictionary<string, string> dics, string filename)
        {
            BaseResult result = new BaseResult();

            try
            {
                if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
                {
                    CheckParameters(ref url, ref dics);

                    string requestData = _client.BuildQuery(dics);
                    Log.Info("请求报文：" + url.ToLower() + "?" + requestData);

                    string data = _client.PostUploadAsync(url, dics, filename);

                    string resultData = string.Format("{0}", data);
                    Log.Info("返回报文：" + data);

                    if (data != null)
                    {
                        // Success is true only when the service reports State Done. A null
                        // response leaves the result at its defaults.
                        ServiceResult sr = JsonConvert.DeserializeObject<ServiceResult>(data);

                        result.Success = sr.State == ServiceState.Done;
                        result.Data = sr.Data;
                        result.Message.Add(sr.Message);
                        result.Level = sr.Level;
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                Log.Info("DoUpload=>" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Signs and resolves the URL through CheckParameters, then sends the parameters as a query
        /// string.
        /// </summary>
        protected T DoGet<T>(string url, Dictionary<string, string> dics, bool log = true)
        {
            try
            {
                CheckParameters(ref url, ref dics);

                string requestData = _client.BuildQuery(dics);
                if (log)
                {
                    Log.Info("请求报文：" + url.ToLower() + "?" + requestData);
                }

                string data = _client.GetAsync(url + "?" + requestData);

                // The logged response is capped at 1000 characters. For example, a 2500-character
                // body logs its first 1000 characters followed by "...".
                if (log)
                {
                    string resultData = string.Format("{0}", data);
                    int i1000 = 1000;
                    if (resultData.Length > i1000)
                    {
                        resultData = resultData.Substring(0, i1000) + "...";
                    }
                    Log.Info("返回报文：" + resultData);
                }

                // A null body yields default(T), which is null for reference types, just like a
                // caught exception.
                if (data == null) return default(T);

                return JsonConvert.DeserializeObject<T>(data);
            }
            catch (Exception ex)
            {
                Log.Info("DoGet=>" + ex.Message);
            }

            return default(T);
        }

        /// <summary>
        /// Calls CheckParameters with login false, so the sign uses Global.POP_SignKey and no appid
        /// is added. There is no try/catch here, so client exceptions reach the caller.
        /// </summary>
        protected Stream GetStream(string url, Dictionary<string, string> dics, bool log = true)
        {
            CheckParameters(ref url, ref dics, true, false);

            string requestData = _client.BuildQuery(dics);
            if (log)
            {
                Log.Info("请求报文：" + url.ToLower() + "?" + requestData);
            }

            Stream data = _client.GetStreamAsync(url + "?" + requestData);

            if (data != null) return data;

            return null;
        }

        /// <summary>
        /// CheckParameters runs first and adds "sign" and the POP-based absolute URL, so
        /// DoPost&lt;T&gt; skips its own signing and domain prefix. A null reply becomes an empty
        /// ServiceResult, so Success is false.
        /// </summary>
        protected BaseResult WebDoPost(string url, Dictionary<string, string> dics, bool sign = true, bool log = true, bool login = true)
        {
            CheckParameters(ref url, ref dics, sign, login);

            var result = DoPost<ServiceResult>(url, dics, sign, log) ?? new ServiceResult();

            var backResult = new BaseResult
            {
                Success = result.State == ServiceState.Done,
                Data = result.Data,
                Level = result.Level
            };

            backResult.Message.Add(result.Message);

            return backResult;
        }

        /// <summary>
        /// Skips CheckParameters, so signing and URL resolution happen inside DoPost&lt;T&gt; using
        /// ticket and domain instead of the POP settings.
        /// </summary>
        protected BaseResult DoPost(string url, Dictionary<string, string> dics, bool sign = true, bool log = true)
        {
            var result = DoPost<ServiceResult>(url, dics, sign, log) ?? new ServiceResult();

            var backResult = new BaseResult
            {
                Success = result.State == ServiceState.Done,
                Data = result.Data,
                Level = result.Level
            };

            backResult.Message.Add(result.Message);

            return backResult;
        }

        protected T DoPost<T>(string url, Dictionary<string, string> dics, bool sign = true, bool log = true)
        {
            try
            {
                // When the ini STYPE is "EPD", TemplateService in the URL is redirected to
                // EpdTemplateService before the URL is resolved.
                if (BaseUtil.ini.GetValue(Global.Remember, "STYPE") == "EPD")
                {
                    if (url.Contains("TemplateService"))
                    {
                        url = url.Replace("TemplateService", "EpdTemplateService");
                    }
                }
                if (!url.ToLower().Contains("http") && !url.ToLower().Contains("https"))
                {
                    url = domain + url;
                    if (!url.ToLower().Contains("http"))
                    {
                        url = "http://" + url;
                    }
                }

                // An existing "sign" key suppresses signing, which keeps calls from WebDoPost from
                // being signed twice. The caller's dictionary is changed in place when "sign" is
                // added. Assigning ticket here also changes the static value shared by all
                // instances.
                if (sign && !dics.ContainsKey("sign"))
                {
                    if (Product.Type == PCLASS.ESL)
                    {
                        ticket = Global.ESL_SignKey;
                    }

                    string md5 = SignUtil.SignRequest(dics, ticket);
                    dics.Add("sign", md5);
                }

                string requestData = _client.BuildQuery(dics);

                // The same id tags the request and response log lines so the two can be matched
                // when several calls interleave.
                string reqId = Generate4DigitId();

                if (log)
                {
                    Log.Info($"[{reqId}]请求报文：" + url.ToLower() + "?" + requestData);
                }

                string data = _client.PostAsync(url, requestData);

                // The logged response is capped at 300 characters; the full data is still
                // deserialized.
                if (log)
                {
                    string resultData = string.Format("{0}", data);
                    int i300 = 300;
                    if (resultData.Length > i300)
                    {
                        resultData = resultData.Substring(0, i300) + "...";
                    }
                    Log.Info($"[{reqId}]返回报文：" + resultData);
                }

                if (data == null) return default(T);

                return JsonConvert.DeserializeObject<T>(data);

            }
            catch (Exception ex)
            {
                Log.Info("WebPost=>" + ex.Message);
            }

            return default(T);
        }

        /// <summary>
        /// Static, so ids are unique across all instances. The lock keeps concurrent increments
        /// from producing duplicates.
        /// </summary>
        private static int _counter = 0;
        private static readonly object _lock = new object();

        /// <summary>
        /// Increments before formatting, so the first id is "0001". After 9999 it wraps: (9999 + 1)
        /// % 10000 = 0 gives "0000".
        /// </summary>
        private static string Generate4DigitId()
        {
            lock (_lock)
            {
                _counter = (_counter + 1) % 10000; // 循环范围：0-9999
                return _counter.ToString("D4"); // 格式化为4位，不足补零
            }
        }

        /// <summary>
        /// Changes dics in place. With login false the sign key is Global.POP_SignKey. With login
        /// true it is ticket_pop, and appid is added first so it is covered by the sign. A
        /// dictionary that already has "sign" is left alone, appid included.
        /// </summary>
        private void CheckParameters(ref string url, ref Dictionary<string, string> dics, bool sign = true, bool login = true)
        {
            if (sign && !dics.ContainsKey("sign"))
            {
                string ticket = Global.POP_SignKey;
                if (login)
                {
                    ticket = ticket_pop;
                    if (!dics.ContainsKey("appid") && !string.IsNullOrEmpty(appid_pop))
                    {
                        dics.Add("appid", appid_pop);
                    }
                }
                string md5 = SignUtil.SignRequest(dics, ticket);
                dics.Add("sign", md5);
            }

            // Same absolute-URL test as DoPost<T>, but the ini POPURL entry, or else
            // Global.UrlPOP, is used as the prefix instead of domain.
            if (!url.ToLower().Contains("http") && !url.ToLower().Contains("https"))
            {
                string urlPOP = BaseUtil.ini.GetValue(Global.Remember, "POPURL");
                if (!string.IsNullOrEmpty(urlPOP))
                {
                    url = urlPOP + url;
                }
                else
                {
                    url = Global.UrlPOP + url;
                }

                if (!url.ToLower().Contains("http"))
                {
                    url = "http://" + url;
                }
            }
        }
        #endregion POST
    }
}
