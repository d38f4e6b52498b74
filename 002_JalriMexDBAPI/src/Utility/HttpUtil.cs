/*
 * Static HTTP helpers built on HttpWebRequest: a form-encoded POST, a JSON POST, and a resumable
 * download that writes to a ".tmp" file and renames it once complete. Both POST methods log the
 * request and the first 100 characters of the response, and return an empty string when the
 * request fails. The form POST and the download also change process-wide ServicePointManager and
 * WebRequest settings, which then apply to every other request in the process.
 */
using System;
using System.IO; 
using System.Net; 
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using static System.String;
using static JalriMex.DBAPI.Utility.Log;
using Timer = System.Timers.Timer;

namespace JalriMex.DBAPI.Utility
{
	/// <summary>
	/// http操作工具
	/// </summary>
	public class HttpUtil
	{
		/// <summary>
		/// POST方式获取页面字符串
		/// </summary>
		/// <param name="url">url</param>
		/// <param name="parameters">参数</param>
		/// <param name="timeout">超时</param>
		/// <returns>获取的字符串</returns>
		public static string Post(string url, Dictionary<string, string> parameters, int timeout = 30000)
		{
			// Stays empty unless a full response is read, so every early return and every caught
			// exception yields an empty string.
			var result = Empty;

			try
			{
				// Process-wide: this removes the default proxy for all later WebRequests, not only
				// this one.
				WebRequest.DefaultWebProxy = null;
				var objWebReq = (HttpWebRequest)WebRequest.Create(url);
				objWebReq.KeepAlive = false;
				ServicePointManager.DefaultConnectionLimit = 512;
				objWebReq.Proxy = null;
				// A 3xx response is not followed to its new address.
				objWebReq.AllowAutoRedirect = false;
				objWebReq.Method = "POST";
				objWebReq.Timeout = timeout;
				objWebReq.ContentType = "application/x-www-form-urlencoded";

				// With no parameters nothing is sent at all and the result is empty.
				if (parameters == null || parameters.Count <= 0)
				{
					return Empty;
				}

				// Keys are sorted and pairs with an empty key or value are dropped; keys and values
				// are URL-encoded. For example, {b="2", a="1", c=""} gives "a=1&b=2".
				IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
				var dem = sortedParams.GetEnumerator();

				var sb = new StringBuilder();
				while (dem.MoveNext())
				{
					var key = dem.Current.Key;
					var value = dem.Current.Value;
					if (!IsNullOrEmpty(key) && !IsNullOrEmpty(value))
					{
						sb.AppendFormat("{0}={1}&", WebUtility.UrlEncode(key), WebUtility.UrlEncode(value));
					}
				}

				if (sb.Length <= 0)
				{
					return Empty;
				}

				// Removes the trailing "&".
				var sbqry = sb.Remove(sb.Length - 1, 1).ToString();
				// The URL is logged in lower case, so the log text may differ in case from the
				// address actually requested.
				Info("请求报文：" + url.ToLower() + "?" + sbqry);
				var bs = Encoding.UTF8.GetBytes(sbqry);
				objWebReq.ContentLength = bs.Length;
				// Without this, the request would first wait for a 100 Continue reply before
				// sending the body.
				objWebReq.ServicePoint.Expect100Continue = false;
				using (var reqSteam = objWebReq.GetRequestStream())
				{
					reqSteam.Write(bs, 0, bs.Length);
					reqSteam.Close();
				}
				using (var myWebResp = (HttpWebResponse)objWebReq.GetResponse())
				{
					using (var streamReader = new StreamReader(myWebResp.GetResponseStream(), Encoding.UTF8))
					{
						result = streamReader.ReadToEnd().ToString();
					}
				}
			}
			catch (WebException)
			{
				return result;
			}
			catch
			{
				return result;
			}
			// Only the log is shortened: a 250-character response is logged as its first 100
			// characters plus "...", while the full text is returned.
			var length = 100;
			var str = string.Format("{0}", result);
			if (str.Length > length)
			{
				str = str.Substring(0, length) + "...";
			}
			Info("返回报文：" + str);
			return result;
		}

		/// <summary>
		/// POST方式获取页面字符串
		/// </summary>
		/// <param name="url">url</param>
		/// <param name="json">请求参数</param>
		/// <returns>返回</returns>
		public static string Post(string url, string json)
		{
			var result = Empty;
			Info("请求报文：" + url);

			// Creating the request and writing the body happen outside the try, so errors there,
			// including a null json, reach the caller; only a WebException from GetResponse is
			// turned into an empty string.
			var req = (HttpWebRequest)WebRequest.Create(url);
			req.Method = "POST";
			req.ContentType = "application/json";

			var data = Encoding.UTF8.GetBytes(json.ToString());
			req.ContentLength = data.Length;
			using (Stream reqStream = req.GetRequestStream())
			{
				reqStream.Write(data, 0, data.Length);
			}

			try
			{
				using (var response = req.GetResponse() as HttpWebResponse)
				{
					var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
					result = reader.ReadToEnd();
				}
			}
			catch (WebException)
			{
				return result;
			}

			// Same 100-character log shortening as in the form overload.
			var length = 100;
			var str = string.Format("{0}", result);
			if (str.Length > length)
			{
				str = str.Substring(0, length) + "...";
			}
			Info("返回报文：" + str);
			return result;
		}

		/// <summary>
		/// 下载
		/// </summary>
		/// <param name="url">地址</param>
		/// <param name="fileName">文件名</param>
		/// <param name="bw">bg</param>
		/// <returns>成功OR失败</returns>
		public static bool DownLoad(string url, string fileName, BackgroundWorker bw = null)
		{
			// Returns true when the final file already matches the remote size, when a complete
			// temp file is renamed, or after a full copy; returns false after an exception during
			// the transfer.
			var result = false;
			var beginPoint = 0L;
			var fileTempName = fileName + ".tmp";
			var remoteSize = 0L;

			try
			{
				// This request only learns the remote size; on a WebException or a non-200 status,
				// remoteSize stays 0.
				var headRequest = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
				headRequest.KeepAlive = false;
				ServicePointManager.DefaultConnectionLimit = 512;
				headRequest.Method = "HEAD";
				headRequest.Timeout = 5000;
				var headResponse = (HttpWebResponse)headRequest.GetResponse();
				if (headResponse.StatusCode == HttpStatusCode.OK)
				{
					remoteSize = headResponse.ContentLength;
				}

				headResponse.Close();
			}
			catch (WebException)
			{
				// ignored
			}

			// A final file of exactly remoteSize counts as already downloaded; File.OpenWrite only
			// opens it and leaves its content untouched.
			if (File.Exists(fileName))
			{
				var fileStream = File.OpenWrite(fileName);
				if (fileStream.Length == remoteSize)
				{
					fileStream.Close();
					return true;
				}

				fileStream.Close();
			}

			var localFileSize = 0L;
			var tempFileSize = 0L;
			var downloadFileSpeed = Empty;
			// The 1 ms first interval makes the speed handler run almost at once; the handler then
			// switches to one-second ticks, so each later speed value is the bytes written in the
			// last second divided by 1024.
			var timer = new Timer { AutoReset = true, Enabled = true, Interval = 1 };

			// These file steps are outside any try, so an IO error here reaches the caller.
			FileStream fs;
			// A leftover temp file holds the bytes from an earlier run; its length is the offset
			// to resume from.
			if (File.Exists(fileTempName))
			{
				fs = File.OpenWrite(fileTempName);
				beginPoint = fs.Length;
				if (beginPoint == remoteSize)
				{
					fs.Close();
					if (File.Exists(fileName))
					{
						File.Delete(fileName);
					}

					var tempFile = new FileInfo(fileTempName);
					tempFile.MoveTo(fileName);
					return true;
				}

				// The stream starts at position 0, so seeking beginPoint from Current places new
				// bytes right after the existing ones.
				fs.Seek(beginPoint, SeekOrigin.Current);
			}
			else
			{
				fs = new FileStream(fileTempName, FileMode.Create);
				beginPoint = 0L;
			}

			try
			{
				var request = (HttpWebRequest)WebRequest.Create(url);
				request.KeepAlive = false;
				ServicePointManager.DefaultConnectionLimit = 512;
				if (beginPoint > 0)
				{
					request.AddRange((int)beginPoint); 
				}

				var stream = request.GetResponse().GetResponseStream();
				var response = (HttpWebResponse)request.GetResponse();
				// The server sent the whole file instead of the requested range, so the temp file
				// is emptied and the download restarts at byte 0.
				if (beginPoint > 0 && response.StatusCode != HttpStatusCode.PartialContent)
				{
					fs.SetLength(0);
					fs.Seek(0, SeekOrigin.Begin);
					beginPoint = 0L;
				}
				var buffer = new byte[512];
				var byteSize = 0;
				byteSize = stream.Read(buffer, 0, 512);
				
				if (beginPoint > 0) 
				{
					// Counts the bytes already present, so progress and speed reflect the whole
					// file.
					localFileSize = beginPoint;
				}

				timer.Elapsed += (o, e) => 
				{
					downloadFileSpeed = (localFileSize - tempFileSize) / 1024 + "KB/S";
					tempFileSize = localFileSize;
					if (timer.Interval == 1)
					{
						timer.Interval = 1000;
					}
				};
				timer.Start();

				while (byteSize > 0)
				{
					localFileSize += byteSize;
					fs.Write(buffer, 0, byteSize);
					byteSize = stream.Read(buffer, 0, buffer.Length);
					// Whole-number percent of the size from the HEAD request: 1048576 of 2097152
					// bytes gives 50; the result is 0 when that size is unknown.
					var progress = remoteSize > 0 ? Convert.ToInt32(localFileSize * 100 / remoteSize) : 0;

					bw?.ReportProgress(
						progress, 
						string.Format("正在下载，总{0}MB，已下载：{1}MB\r\n下载速度：{2}", 
							remoteSize / 1024 / 1024, 
							localFileSize / 1024 / 1024, 
							downloadFileSpeed));
				}

				timer.Stop();
				fs.Close();
				stream.Close();
				// The finished temp file replaces any existing final file.
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
				}
				var tmpFile = new FileInfo(fileTempName);
				tmpFile.MoveTo(fileName);
				result = true;
			}
			catch (System.Exception ex)
			{
				Info($"Exception=>{ex}");
				// The temp file is kept, so a later call resumes from its length.
				fs.Close();
				timer.Dispose();
				result = false;
			}

			return result;
		}
	}
}
