/*
 * Wraps HttpWebRequest for form-encoded POST calls and resumable file downloads. Post builds its
 * body with BuildQuery and returns the response text, or null after logging any failure. DownLoad
 * first gets the remote size from GetHttpLength's HEAD request, then resumes a .tmp file with a
 * Range header. It reports progress through an optional BackgroundWorker and renames the .tmp file
 * over the target when done. Each request method also raises the process-wide connection limit to
 * 512.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Net;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.Utility
{
    public class HttpUtil : BaseUtil
    {
        /// <summary>
        /// 元素按键排序后转换为Query形式
        /// </summary>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count == 0)
                return string.Empty;

            // Copying into a SortedDictionary orders the pairs by key, so the same parameters
            // always produce the same string; for example, {b:2, a:1} gives a=1&b=2.
            IEnumerator<KeyValuePair<string, string>> dem = new SortedDictionary<string, string>(parameters).GetEnumerator();

            StringBuilder sb = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                // Pairs with an empty key or value are dropped, so a parameter whose value is an
                // empty string never reaches the server.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    sb.AppendFormat("{0}={1}&", WebUtility.UrlEncode(key), WebUtility.UrlEncode(value));
                }
            }

            if (sb.Length == 0)
                return string.Empty;
            // Strips the trailing ampersand the loop leaves behind.
            return sb.Remove(sb.Length - 1, 1).ToString();
        }

        /// <summary>
        /// HTTP POST请求方式
        /// </summary>
        public static string Post(string url, Dictionary<string, string> parameters, int timeout = 30000)
        {
            string result = string.Empty;
            try
            {
                // Setting the default proxy to null affects every later WebRequest in the process,
                // not only this one.
                WebRequest.DefaultWebProxy = null;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                request.KeepAlive = false;
                ServicePointManager.DefaultConnectionLimit = 512;
                request.Proxy = null;
                request.AllowAutoRedirect = false;
                request.Method = "POST";
                request.Timeout = timeout;
                request.ContentType = "application/x-www-form-urlencoded";//设置请求类型
                // A null, empty or all-empty dictionary sends a zero-length body.
                byte[] data = Encoding.UTF8.GetBytes(BuildQuery(parameters));
                request.ContentLength = data.Length;
                request.ServicePoint.Expect100Continue = false;
                using (Stream stream = request.GetRequestStream())//将参数添加入内容正文中
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())//发出请求，获取响应结果
                {
                    using (StreamReader reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                    {
                        result = reader.ReadToEnd().ToString();//读取响应
                    }
                }
            }
            catch (WebException web)
            {
                // Both catch blocks return null rather than an empty string, so callers check for
                // null; an error status from the server arrives here as a WebException.
                Log.Error("JalriMex.Utility.Post=>WebException=>" + web.Message);
                return null;
            }
            catch (Exception ex)
            {
                Log.Error("JalriMex.Utility.Post=>Exception=>" + ex.Message);
                return null;
            }
            return result;
        }

        /// <summary>
        /// 获取HTTP文件的大小
        /// </summary>
        private static long GetHttpLength(string url)
        {
            long length = 0;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
                webRequest.KeepAlive = false;
                ServicePointManager.DefaultConnectionLimit = 512;
                webRequest.Method = "HEAD";
                webRequest.Timeout = 5000;
                HttpWebResponse returnResponse = (HttpWebResponse)webRequest.GetResponse();
                // A non-OK reply leaves length at 0, and a reply without Content-Length gives -1.
                // Only WebException is caught, so a malformed URL's UriFormatException goes out to
                // the caller.
                if (returnResponse.StatusCode == HttpStatusCode.OK)
                {
                    length = returnResponse.ContentLength;
                }

                returnResponse.Close();
                return length;
            }
            catch (WebException web)
            {
                Log.Error("JalriMex.Utility.GetHttpLength=>Exception=>" + web.Message);
                return 0;
            }
        }

        /// <summary>
        /// 下载文件请求
        /// </summary>
        public static bool DownLoad(string url, string fileName, System.ComponentModel.BackgroundWorker bw = null)
        {
            FileStream fs = null;
            Stream sr = null;
            System.Timers.Timer timer = null;
            try
            {
                long startPosition = 0;//本地文件大小
                string tempFileName = fileName + ".tmp";
                // Comes back 0 or -1 when the size is unknown, and the completeness checks below
                // then match only a file of exactly that length.
                long totalLength = GetHttpLength(url);
                HttpWebRequest webRequest;
                if (File.Exists(fileName))
                {
                    // File.OpenWrite does not truncate, so Length is the existing file size; a
                    // finished file of the expected size ends the call at once.
                    fs = File.OpenWrite(fileName);//文件已经下载完成
                    if (fs.Length == totalLength)
                    {
                        fs.Close();
                        return true;
                    }
                    fs.Close();
                }

                string fileSpeed = string.Empty;
                timer = new System.Timers.Timer();
                timer.AutoReset = true;
                timer.Enabled = true;
                // The first tick fires after 1 ms so a speed text exists right away; the handler
                // then switches the interval to one second.
                timer.Interval = 1;
                if (File.Exists(tempFileName))
                {
                    fs = File.OpenWrite(tempFileName);
                    startPosition = fs.Length;
                    // A .tmp file already at full size is moved to the final name without a
                    // request.
                    if (startPosition == totalLength)
                    {
                        fs.Close();
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        FileInfo fi = new FileInfo(tempFileName);
                        fi.MoveTo(fileName);
                        return true;
                    }
                    //把流的位置铁定到本地文件长度那里，这样就不会出现重复数据了
                    fs.Seek(startPosition, SeekOrigin.Current);
                }
                else
                {
                    fs = new FileStream(tempFileName, FileMode.Create);
                    startPosition = 0;
                }
                webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.KeepAlive = false;
                ServicePointManager.DefaultConnectionLimit = 512;
                if (startPosition > 0)
                {
                    webRequest.AddRange((int)startPosition);
                }
                sr = webRequest.GetResponse().GetResponseStream();
                HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
                // A server that ignores the Range header answers without 206 and sends the whole
                // file, so the temp file is truncated and writing restarts from zero.
                if (startPosition > 0 && httpWebResponse.StatusCode != HttpStatusCode.PartialContent)
                {
                    fs.SetLength(0);
                    fs.Seek(0, SeekOrigin.Begin);
                    startPosition = 0;
                }
                // Reads in 512-byte chunks; the first chunk is read before the speed timer starts.
                byte[] by = new byte[512];
                int osize = 0;
                osize = sr.Read(by, 0, 512);
                long localFileSize = 0;
                if (startPosition > 0) localFileSize = startPosition;
                long tempFileSize = 0;

                timer.Elapsed += (o, e) =>
                {
                    // Speed is the bytes gained since the previous tick, divided by 1024 in
                    // integer arithmetic, so under 1 KB per second shows 0KB/S.
                    fileSpeed = ((localFileSize - tempFileSize) / 1024) + "KB/S";
                    tempFileSize = localFileSize;
                    if (timer.Interval == 1) timer.Interval = 1000;
                };
                timer.Start();
                while (osize > 0)
                {
                    localFileSize += osize;
                    fs.Write(by, 0, osize);
                    osize = sr.Read(by, 0, by.Length);

                    // The divisor falls back to 1 when the size is unknown, avoiding division by
                    // zero; 5 MB of 20 MB gives 25. A supplied worker needs WorkerReportsProgress
                    // set, or ReportProgress throws.
                    int p = Convert.ToInt32(localFileSize * 100 / (totalLength > 0 ? totalLength : 1));
                    bw?.ReportProgress(p, string.Format("正在下载，总{0}MB，已下载：{1}MB\r\n下载速度：{2}", totalLength / 1024 / 1024, localFileSize / 1024 / 1024, fileSpeed));
                }

                timer.Stop();

                fs.Close();
                sr.Close();
                // The target is deleted first because FileInfo.MoveTo fails when the destination
                // already exists.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                FileInfo fileInfo = new FileInfo(tempFileName);
                fileInfo.MoveTo(fileName);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("JalriMex.Utility.Download=>Exception=>" + ex.Message);
                return false;
            }
            finally
            {
                // Closes the streams again even after success; closing an already closed stream
                // does nothing.
                if (timer != null)
                {
                    timer.Stop();
                    timer.Dispose();
                }
                fs?.Close();
                sr?.Close();
            }
        }
    }
}
