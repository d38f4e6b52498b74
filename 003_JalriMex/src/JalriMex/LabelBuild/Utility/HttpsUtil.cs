/*
 * Wraps one HttpClient with gzip decompression, a three-minute timeout and browser-like default
 * headers, and fetches URLs as streams synchronously. The constructor also sets
 * ServicePointManager options, which apply to the whole process and not only to this instance.
 * Dispose releases the client.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Text;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// HttpRequest请求类，支持https参数传递
    /// </summary>
    public class HttpsUtil : IDisposable
    {
        private readonly HttpClient client;

        public HttpsUtil()
        {
            client = new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip })
            {
                Timeout = new TimeSpan(0, 3, 0) // 设置超时时间为 3 分钟
            };
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // The callback accepts a server certificate only when validation reported no policy
            // errors.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;
            AddDefaultHeader("Accept-Language", "zh-CN,zh;q=0.8,zh-TW;q=0.7,zh-HK;q=0.5,en-US;q=0.3,en;q=0.2");
            AddDefaultHeader("Connection", "keep-alive");
            AddDefaultHeader("User-Agent", "Mozilla/5.0 (X11; Linux x86_64; rv:60.0) Gecko/20100101 Firefox/60.0");
            AddDefaultHeader("Upgrade-Insecure-Requests", "1");
            AddDefaultHeader("Accept-Encoding", "gzip");
        }

        public void AddDefaultHeader(string name, string value)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            // Default headers are sent with every request made through this client.
            client.DefaultRequestHeaders.Add(name, value);
        }
        /// <summary>
        /// Blocks on the task through Result. Any failure, including a null or empty url, is logged
        /// at Info level and returned as null, so callers must check for null. Task failures arrive
        /// wrapped in AggregateException, so the logged text is that outer message. The caller owns
        /// the returned stream.
        /// </summary>
        public Stream GetStreamAsync(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    throw new ArgumentNullException("url");
                }

                return client.GetStreamAsync(url).Result;
            }
            catch (Exception e)
            {
                Log.Info(e.Message);
                return null;
            }
        }

        public void Dispose()
        {
            client?.Dispose();
        }
    }
}
