/*
 * Wraps one HttpClient that carries a fixed set of browser-like default headers, and adds form
 * query building, a blocking form POST and a resumable file download on top of it. The constructor
 * registers the headers once, so later calls never add them again. DownloadAsync also writes a
 * Range header into those same default headers, and it then goes out with every later request from
 * this instance. Both network methods wait on each task's Result and turn any failure into a
 * logged message plus an empty string or false, so they never throw to the caller.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;

using System.Collections.Generic;
using System.ComponentModel;
using static System.String;
using static JalriMex.DBAPI.Utility.Log;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 此类是使用 .NET 4.X HttpClient（当然包括.net 4.0 HttpClient） 为基础，在进行 POST 形式的 HTTP 请求时的一个实用类。
    /// </summary>
    public class HttpClientUtil : IDisposable
    {
        /// <summary>
        /// Shared by every request of this instance; its default headers and its three-minute
        /// timeout apply to all of them.
        /// </summary>
        private readonly HttpClient client;

        #region construct
        public HttpClientUtil()
        {
            // A request that runs longer than three minutes fails, and the caller sees this as the
            // empty string or false returned by the method it used.
            client = new HttpClient { Timeout = TimeSpan.FromMinutes(3) };

            // 统一在此处通过 AddDefaultHeader 方法设定 client 以防止下面流程中重复添加
            AddDefaultHeader("Accept-Language", "zh-CN,zh;q=0.8,zh-TW;q=0.7,zh-HK;q=0.5,en-US;q=0.3,en;q=0.2");
            AddDefaultHeader("Connection", "keep-alive");
            AddDefaultHeader("User-Agent", "Mozilla/5.0 (X11; Linux x86_64; rv:60.0) Gecko/20100101 Firefox/60.0");
            AddDefaultHeader("Upgrade-Insecure-Requests", "1");
            // Because gzip is requested here, PostAsync checks the response Content-Encoding and
            // decompresses the body itself.
            AddDefaultHeader("Accept-Encoding", "gzip");
        }
        #endregion

        #region methods
        /// <summary>
        /// Adds to the client-wide headers, so the value goes out with every request this instance
        /// makes afterwards; a null or empty name throws ArgumentNullException.
        /// </summary>
        public void AddDefaultHeader(string name, string value)
        {
            if (IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            client.DefaultRequestHeaders.Add(name, value);
        }

        /// <summary>
        /// Returns an empty string for a null or empty dictionary, and also when every pair has an
        /// empty key or an empty value.
        /// </summary>
        public string BuildQuery(IDictionary<string, string> parameters, bool urlencode = true)
        {
            if (parameters == null || parameters.Count <= 0)
                return string.Empty;

            // Keys are sorted with the default string comparer, so the output order does not
            // depend on the order in which the caller inserted them.
            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
            var dem = sortedParams.GetEnumerator();

            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!IsNullOrEmpty(key) && !IsNullOrEmpty(value))
                {
                    if (urlencode)
                    {
                        // Only values are encoded; keys go out as given. UrlEncode writes a space
                        // as "+" and a literal plus as "%2b", so the replacement only turns spaces
                        // into "%20": {b="x y", a="1"} gives "a=1&b=x%20y".
                        value = HttpUtility.UrlEncode(value, Encoding.UTF8);
                        value = value.Replace("+", "%20");
                    }

                    query.AppendFormat("{0}={1}&", key, value);
                }
            }

            if (query.Length <= 0)
                return string.Empty;

            // Drops the "&" left after the last appended pair.
            string sbqry = query.Remove(query.Length - 1, 1).ToString();
            return sbqry;
        }

        /// <summary>
        /// HttpClient.PostAsync Method
        /// </summary>
        /// <param name="url">请求Url</param>
        /// <param name="parameters">请求参数</param>
        /// <returns>响应的字符串</returns>
        public string PostAsync(string url, string parameters)
        {
            try
            {
                if (IsNullOrEmpty(url))
                    throw new ArgumentNullException("url");

                // This sets the protocol for the whole process, not just this client, and it does
                // so again on every call.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // The body is sent as given, so the caller must already have built and encoded it,
                // for example with BuildQuery.
                var content = new StringContent(parameters, Encoding.UTF8, "application/x-www-form-urlencoded");

                // 此处必须阻塞等待，以确保最后执行结果的线性和正确 
                var response = client.PostAsync(url, content).Result;
                // A non-success status throws here and ends in the catch below, so the caller gets
                // an empty string, not the error body.
                response.EnsureSuccessStatusCode();

                // The body is unpacked by hand only when the server marks it as gzip; otherwise it
                // is read as a plain string.
                if (response.IsSuccessStatusCode && response.Content.Headers.ContentEncoding.Contains("gzip"))
                {
                    using (Stream stream = response.Content.ReadAsStreamAsync().Result)
                    {
                        using (var gs = new GZipStream(stream, CompressionMode.Decompress))
                        {
                            using (var sr = new StreamReader(gs))
                            {
                                // 此处阻塞 ReadToEndAsync 的结果
                                return sr.ReadToEndAsync().Result;
                            }
                        }
                    }
                }

                return response.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                Info(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Resumes from the current size of the local file. It asks for the bytes from that offset
        /// onward, appends them when the server answers 206 Partial Content, and rewrites the file
        /// from the start when the server sends the full body instead.
        /// </summary>
        public bool DownloadAsync(string url, string fileName, BackgroundWorker bw = null)
        {
            try
            {
                var localFileSize = 0L;
                if (File.Exists(fileName))
                {
                    var fi = new FileInfo(fileName);
                    localFileSize = fi.Length;
                }

                // A missing file gives offset 0, so the header asks for the whole file.
                client.DefaultRequestHeaders.Range = new RangeHeaderValue(localFileSize, null);

                // 此处必须指定 HttpCompletionOption.ResponseHeadersRead
                var response = client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).Result;
                // With headers-only completion the body is streamed in chunks rather than first
                // held in memory; a non-success status throws here and the method returns false.
                response.EnsureSuccessStatusCode();
                var resumed = response.StatusCode == HttpStatusCode.PartialContent;

                // Null when the server sends no length; in that case no progress is reported.
                var contentLength = response.Content.Headers.ContentLength;
                // Append creates the file if it is missing and always writes after the existing
                // bytes; a full body that ignores the range replaces the file instead.
                using (var dataStream = new FileStream(fileName, resumed ? FileMode.Append : FileMode.Create, FileAccess.Write))
                {
                    using (var stream = response.Content.ReadAsStreamAsync().Result)
                    {
                        var buffer = new byte[8192];
                        int readLength;
                        // On a resume the count starts at the local size, so it covers the bytes
                        // already on disk.
                        var tempFileSize = resumed ? localFileSize : 0L;
                        while ((readLength = stream.ReadAsync(buffer, 0, buffer.Length).Result) > 0)
                        {
                            dataStream.WriteAsync(buffer, 0, readLength).Wait();
                            tempFileSize += readLength;
                            if (contentLength.HasValue)
                            {
                                // For a fresh download, a contentLength of 10240 with 8192 bytes
                                // written gives 80.00%, shown as total 10KB and 8KB downloaded.
                                var progress = (double)tempFileSize / contentLength.Value * 100;
                                const string format = "正在下载，总{0}KB，已下载：{1}KB，进度：{2:F2}%";
                                var msg = String.Format(format, contentLength / 1024, tempFileSize / 1024, progress);
                                bw?.ReportProgress((int)progress, msg);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Info(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // The client must not be used after this call.
            client?.Dispose();
        }
        #endregion
    }
}
