/*
 * Wraps one HttpClient per instance for GET, POST, PUT, DELETE, multipart upload, stream fetch and
 * resumable download. The constructor fixes the timeout and the default headers, including
 * language and a MAC value read from the INI store through the inherited ini, so every request
 * from the instance carries them. Each text method awaits the response, throws on a non-success
 * status and reads the body, unzipping it by hand when Content-Encoding still lists gzip. GetAsync
 * lets exceptions reach the caller. The other methods catch them and return an empty string, null
 * or false, logging in all but DownloadAsync.
 */
using System.Net;
using System.Net.Http;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.IO.Compression;
using System.ComponentModel;
using System.Web;
using JalriMex.LabelBuild.Model;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// GET|POST|Upload请求数据
    /// </summary>
    public class HttpClientUtil : BaseUtil, IDisposable
    {
        /// <summary>
        /// One client per instance, disposed in Dispose; headers added to DefaultRequestHeaders go
        /// out with every request it sends.
        /// </summary>
        private readonly HttpClient client = null;
        public HttpClientUtil()
        {
            // The handler decompresses GZip responses; the manual GZipStream branches below handle
            // a body whose Content-Encoding header still reports gzip.
            this.client = new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip })
            {
                //连接时间是没有的，就是你请求web的时间
                Timeout = TimeSpan.FromMinutes(3),
            };
            // These ServicePointManager settings are process-wide, so creating any instance
            // changes the TLS versions and the Expect: 100-continue behaviour for all HTTP traffic
            // in the process.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Headers are added, not replaced, so adding the same name again appends a second
            // value.
            AddDefaultHeader("Accept-Language", "zh-CN,zh;q=0.8,zh-TW;q=0.7,zh-HK;q=0.5,en-US;q=0.3,en;q=0.2");
            AddDefaultHeader("Connection", "keep-alive");
            AddDefaultHeader("User-Agent", "Mozilla/5.0 (X11; Linux x86_64; rv:60.0) Gecko/20100101 Firefox/60.0");
            AddDefaultHeader("Upgrade-Insecure-Requests", "1");
            AddDefaultHeader("Accept-Encoding", "gzip");
            // Only en_us sends "English"; every other language sends an empty value in both
            // language headers.
            string lang = LangUtil.Lang == Model.Enums.MultiLang.en_us ? "English" : "";
            AddDefaultHeader("language", lang);
            AddDefaultHeader("cyclientLang", lang);
            // Read from the Remember section of the INI file; a missing file or key sends an empty
            // value.
            string mac = ini.GetValue(Global.Remember, "MAC");
            AddDefaultHeader("cyclientMac", mac);
            AddDefaultHeader("cyclientType", "client");
        }
        /// <summary>
        /// 增加请求头参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void AddDefaultHeader(string name, string value)
        {
            if (string.IsNullOrEmpty(name))
            {
                // A null or empty name throws before anything is added to the client.
                throw new ArgumentNullException("name");
            }
            client.DefaultRequestHeaders.Add(name, value);
        }
        /// <summary>
        /// 构建查询字符串
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="urlencode"></param>
        /// <returns></returns>
        public string BuildQuery(IDictionary<string, string> parameters, bool urlencode = true)
        {
            if (parameters == null || parameters.Count <= 0)
            {
                return string.Empty;
            }

            // Copying into a SortedDictionary puts keys in sorted order whatever the input order,
            // so {b=2, a="x y"} gives "a=x%20y&b=2".
            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
            IEnumerator<KeyValuePair<string, string>> enu = sortedParams.GetEnumerator();

            StringBuilder query = new StringBuilder();
            while (enu.MoveNext())
            {
                string key = enu.Current.Key;
                string value = enu.Current.Value;

                // Pairs with an empty key or an empty value are dropped entirely rather than sent
                // as "key=".
                if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
                {
                    continue;
                }

                if (urlencode)
                {
                    value = HttpUtility.UrlEncode(value, Encoding.UTF8);
                    // UrlEncode turns spaces into +, so they are swapped for %20; a literal plus
                    // in the input was already encoded as %2B and is not affected. Keys are
                    // written without encoding.
                    value = value.Replace("+", "%20");
                }

                query.AppendFormat("{0}={1}&", key, value);
            }

            if (query.Length <= 0)
            {
                return string.Empty;
            }

            // Removes the trailing & appended after the last pair.
            string strquery = query.Remove(query.Length - 1, 1).ToString();
            return strquery;
        }
        /// <summary>
        /// 异步Get
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public async Task<string> GetAsync(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentNullException("url");
            }
            // This method has no catch: a null URL, a network error, a timeout or a non-success
            // status (through EnsureSuccessStatusCode) reaches the caller as an exception.
            var response = await client.GetAsync(url);
            response.EnsureSuccessStatusCode();
            if (response.IsSuccessStatusCode)
            {
                // A gzip-encoded body is unzipped and read as UTF-8 unless a byte order mark says
                // otherwise; any other body is decoded using the charset from the content headers.
                if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                {
                    using (Stream body = await response.Content.ReadAsStreamAsync())
                    {
                        using (GZipStream gunzip = new GZipStream(body, CompressionMode.Decompress))
                        {
                            using (StreamReader reader = new StreamReader(gunzip))
                            {
                                return await reader.ReadToEndAsync();
                            }
                        }
                    }
                }
            }
            return await response.Content.ReadAsStringAsync();
        }
        /// <summary>
        /// 异步Post
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public async Task<string> PostAsync(string url, string parameters)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    throw new ArgumentNullException("url");
                }

                // Sent as form-urlencoded, so parameters should be an already built query such as
                // BuildQuery's output; a null parameters throws here and is caught, giving an
                // empty string.
                var content = new StringContent(parameters, Encoding.UTF8, "application/x-www-form-urlencoded");

                var response = await client.PostAsync(url, content);
                response.EnsureSuccessStatusCode();
                if (response.IsSuccessStatusCode)
                {
                    if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                    {
                        using (Stream body = await response.Content.ReadAsStreamAsync())
                        {
                            using (GZipStream gunzip = new GZipStream(body, CompressionMode.Decompress))
                            {
                                using (StreamReader reader = new StreamReader(gunzip))
                                {
                                    return await reader.ReadToEndAsync();
                                }
                            }
                        }
                    }
                }
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                // Any failure, including a non-success status, is logged by message only, and the
                // empty string returned cannot be told apart from an empty successful body.
                Log.Info("Exception=>" + ex.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// 异步Put
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public async Task<string> PutAsync(string url, string parameters)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    throw new ArgumentNullException("url");
                }
                // PUT sends JSON and, unlike POST, rejects an empty body; the exception is caught
                // below, so the caller just gets an empty string.
                if (string.IsNullOrEmpty(parameters))
                {
                    throw new ArgumentNullException("parameters");
                }

                var content = new StringContent(parameters, Encoding.UTF8, "application/json");

                var response = await client.PutAsync(url, content);
                response.EnsureSuccessStatusCode();
                if (response.IsSuccessStatusCode)
                {
                    if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                    {
                        using (Stream body = await response.Content.ReadAsStreamAsync())
                        {
                            using (GZipStream gunzip = new GZipStream(body, CompressionMode.Decompress))
                            {
                                using (StreamReader reader = new StreamReader(gunzip))
                                {
                                    return await reader.ReadToEndAsync();
                                }
                            }
                        }
                    }
                }
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// 异步Delete
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public async Task<string> DeleteAsync(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    throw new ArgumentNullException("url");
                }

                // No body is sent; the decoding and the catch-and-log handling are the same as in
                // PutAsync.
                var response = await client.DeleteAsync(url);
                response.EnsureSuccessStatusCode();
                if (response.IsSuccessStatusCode)
                {
                    if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                    {
                        using (Stream body = await response.Content.ReadAsStreamAsync())
                        {
                            using (GZipStream gunzip = new GZipStream(body, CompressionMode.Decompress))
                            {
                                using (StreamReader reader = new StreamReader(gunzip))
                                {
                                    return await reader.ReadToEndAsync();
                                }
                            }
                        }
                    }
                }
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// 异步Upload
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public async Task<string> PostUploadAsync(string url, Dictionary<string, string> parameters, string fileName)
        {
            try
            {
                // Disposing the multipart content also disposes the parts added to it.
                using (var content = new MultipartFormDataContent())
                {
                    foreach (var item in parameters)
                    {
                        // Each field name is wrapped in double quotes before it becomes the part
                        // name, so key id is sent as "id".
                        content.Add(new StringContent(item.Value), string.Format("\"{0}\"", item.Key));
                    }
                    string fileContentName = Path.GetFileNameWithoutExtension(fileName);
                    string file = Path.GetFileName(fileName);
                    // The whole file is read into memory. The part name is the file name without
                    // its extension and the file name is escaped, so C:\a\my file.png gives the
                    // name "my file" and the filename "my%20file.png". A null parameters or a
                    // missing file throws and is caught below.
                    content.Add(new ByteArrayContent(File.ReadAllBytes(fileName)), fileContentName, Uri.EscapeDataString(file));

                    var response = await client.PostAsync(url, content);
                    response.EnsureSuccessStatusCode();
                    if (response.IsSuccessStatusCode)
                    {
                        if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                        {
                            using (Stream body = await response.Content.ReadAsStreamAsync())
                            {
                                using (GZipStream gunzip = new GZipStream(body, CompressionMode.Decompress))
                                {
                                    using (StreamReader reader = new StreamReader(gunzip))
                                    {
                                        return await reader.ReadToEndAsync();
                                    }
                                }
                            }
                        }
                    }
                    return await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// 异步GetStream
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public async Task<System.IO.Stream> GetStreamAsync(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    throw new ArgumentNullException("url");
                }

                // A non-success status throws inside GetStreamAsync; that and any other failure
                // return null, so callers must check for null and dispose the stream they receive.
                return await client.GetStreamAsync(url);
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 断点续传下载
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public async Task<bool> DownloadAsync(string url, string fileName, BackgroundWorker bw = null)
        {
            try
            {
                long startPosition = 0; //上次下载的文件起始位置 
                if (File.Exists(fileName))
                {
                    startPosition = new FileInfo(fileName).Length; //已经下载的长度 
                }
                // Requests bytes from startPosition onward; with no existing file this is 0, which
                // asks for the whole file.
                client.DefaultRequestHeaders.Range = new System.Net.Http.Headers.RangeHeaderValue(startPosition, null);
                //将第一个参数id赋值为上次下载的起始位置
                var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                response.EnsureSuccessStatusCode();
                // A server that honours the range answers 206 and the new bytes are appended; any
                // other success status means the full file was sent, so the file is recreated from
                // zero.
                bool resumed = response.StatusCode == HttpStatusCode.PartialContent;
                //获取此文件的总大小
                long? contentLength = response.Content.Headers.ContentLength;
                using (var fs = new FileStream(fileName, resumed ? FileMode.Append : FileMode.Create, FileAccess.Write))
                {
                    using (var downStream = await response.Content.ReadAsStreamAsync())
                    {
                        byte[] buff = new byte[8192];
                        int bytesSize;
                        long curPosition = resumed ? startPosition : 0;
                        while ((bytesSize = await downStream.ReadAsync(buff, 0, buff.Length)) > 0)
                        {
                            await fs.WriteAsync(buff, 0, bytesSize);
                            curPosition += bytesSize;
                            if (contentLength != null)
                            {
                                var progress = (double)curPosition / (double)contentLength.Value * 100;
                                // Progress is curPosition over ContentLength times 100: without a
                                // resume, 524288 of 1048576 bytes gives 50, with text showing
                                // 1024KB total and 512KB done. No progress is reported when the
                                // server omits Content-Length.
                                var text = string.Format("正在下载，总{0}KB，已下载：{1}KB，进度：{2:F2}%", contentLength / 1024, curPosition / 1024, progress);
                                // bw must have WorkerReportsProgress set, or ReportProgress throws
                                // and the download ends with false.
                                bw?.ReportProgress((int)progress, text);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure returns false and keeps the partial file, so a later call resumes
                // from its length.
                return false;
            }
            return true;
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Only the client is disposed; the process-wide ServicePointManager settings stay in
            // effect.
            client?.Dispose();
        }
    }
}
