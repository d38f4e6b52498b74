/*
 * Serves the combined image file over HTTP on port 18086 for any host name. Start creates the
 * listener once, begins the asynchronous accept loop and opens the firewall port. Each callback
 * re-arms the loop before answering, so requests keep being accepted. Every request, whatever its
 * path or method, is answered with the raw bytes of DirUtil.CombinedImageTmp, or with a serialized
 * BaseResult failure when the file cannot be read. Stop clears isRunning, so later callbacks
 * return at once.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace JalriMex.BLL
{
    /// <summary>
    /// 标签找签哥外部系统HttpListener服务
    /// </summary>
    public class HttpListenerBLL : BaseBLL, IHttpListenerBLL
    {
        private HttpListener httpListener;
        private bool isRunning = true;

        public void Start()
        {
            string port = "@-POP-18086";
            int port_in = 18086;

            string prefixes = $"http://*:{port_in}/";

            // A second Start call returns here, so the listener and the firewall rule are set up
            // only once per instance.
            if (httpListener != null)
            {
                return;
            }

            httpListener = new HttpListener();
            httpListener.Prefixes.Add(prefixes);

            httpListener.Start();
            httpListener.BeginGetContext(new AsyncCallback(this.OnRequestReceived), null);

            SystemUtil.OpenFirewallPort(port, port_in);
        }

        private void OnRequestReceived(IAsyncResult ar)
        {
            if (!isRunning)
            {
                return;
            }
            HttpListenerContext context = httpListener.EndGetContext(ar);
            // Re-arming right after EndGetContext lets the next request be accepted while this one
            // is still being answered.
            httpListener.BeginGetContext(new AsyncCallback(this.OnRequestReceived), null);

            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;

            byte[] b = Get();

            try
            {
                response.OutputStream.Write(b, 0, b.Length);
                response.OutputStream.Close();
            }
            catch (Exception e)
            {
                Log.Error(e.Message ?? "");
                response.Abort();
            }
        }

        public void Stop()
        {
            isRunning = false;
            httpListener?.Stop();
        }

        private byte[] Get()
        {
            BaseResult result = new BaseResult { Success = false };

            byte[] back;
            try
            {
                string path = DirUtil.CombinedImageTmp;
                FileStream fs = new FileStream(path, FileMode.Open);
                // 新建一个字节数组存储图片字节
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                fs.Close();

                back = bytes;

                return back;
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("二维码生成失败，本地图片已生成：" + DirUtil.CombinedImageTmp);
                Log.Error(e.Message ?? "");
            }

            // Reached only after a read error. The client then receives the failure result as JSON
            // text in the system default encoding instead of image bytes.
            back = System.Text.Encoding.Default.GetBytes(JalriMex.LabelBuild.Utility.JsonConvert.SerializeObject(result, "", false, false));
            return back;
        }
    }
}
