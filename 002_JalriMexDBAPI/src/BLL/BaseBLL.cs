/*
 * Posts form parameters to an HTTP service and maps its JSON reply. DoPost calls WebPost, which
 * completes the URL, signs the parameters when asked, posts them, logs request and reply under a
 * shared four-digit tag and deserializes the body. DoPost then copies that ServiceResult into a
 * BaseResult.
 */
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using System;
using System.Collections.Generic;

namespace JalriMex.DBAPI.BLL
{
    public class BaseBLL
    {
        private HttpClientUtil _client = new HttpClientUtil();
        /// <summary>
        /// Static and guarded by _lock, so concurrent requests from any instance get distinct tags
        /// until the counter wraps from 9999 back to 0000.
        /// </summary>
        private static int _counter = 0;
        private static readonly object _lock = new object();
        protected BaseResult DoPost(string url, Dictionary<string, string> parameters, bool sign)
        {
            BaseResult result = new BaseResult();
            // WebPost returns null on an exception or a null reply; a fresh ServiceResult stands
            // in so the mapping below still runs.
            ServiceResult response = WebPost<ServiceResult>(url, parameters, sign) ?? new ServiceResult();
            result.Success = response.State == ServiceState.Done;
            result.Data = response.Data;
            result.Message.Add(response.Message);
            result.Level = response.Level;
            return result;
        }

        private T WebPost<T>(string url, Dictionary<string, string> dics, bool sign,int outtime=10000)
        {
            try
            {
                string serverUrl = string.Empty;
                if (!url.ToLower().Contains("http") && (!url.ToLower().Contains("https")))
                {
                    serverUrl = "http://" + url;
                }
                else
                {
                    serverUrl = url;
                }
                // The signature is added to the caller's own dictionary, so a dictionary that is
                // reused already holds "sign" and is not signed again.
                if (sign && !dics.ContainsKey("sign"))
                {
                    string sign_value = SignUtil.SignRequest(dics, "");
                    dics.Add("sign", sign_value);
                }
                string parms = _client.BuildQuery(dics, true);
                string request04 = Generate4DigitId();
                Log.Info($"[{request04}]请求报文：{url.ToLower()}?{parms}");
                string resultStr = _client.PostAsync(serverUrl, parms);
                string resultLog = string.Format("{0}", resultStr);
                int logLength = 300;
                // Only the logged copy is cut: a 500-character reply logs its first 300 characters
                // plus "...".
                if (resultLog.Length> logLength)
                {
                    resultLog=resultLog.Substring(0,logLength) + "...";
                }
                Log.Info($"[{request04}]返回报文：{resultLog}");
                if (resultStr == null) { return default(T); }
                T result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(resultStr);
                return result;
            }
            catch (Exception ex)
            {
                Log.Info($"WebPost=>{ex.Message}");
            }
            return default(T);
        }
        private static string Generate4DigitId()
        {
            lock (_lock)
            {
                _counter = (_counter + 1) % 10000;
                return _counter.ToString("D4"); // 保证4位数
            }
        }
    }
}
