/*
 * Runs a blocking TCP listener that turns each incoming connection into one refresh request.
 * Clients are served one after another on the calling thread: a single read of up to 4096 bytes is
 * logged, a marker is queued whatever was sent, and a fixed success reply is written back before
 * the client is disposed.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Utility;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace JalriMex.CcTool.BLL
{
    public class SocketBLL : BaseBLL, ISocketBLL
    {
        /// <summary>
        /// Each connection is one request to reload the goods list: it is queued in
        /// QueueUtil.QueueRefresh and answered with a BaseResult.
        /// </summary>
        public void ListenSocket()
        {
            try
            {
                TcpListener listener = new TcpListener(IPAddress.Any, Global.SocketPort);
                listener.Start();
                Log.Info($"ListenSocket=>{Global.SocketPort}");
                // The loop never ends by itself, so ListenSocket only returns if Start fails or
                // the outer catch is reached.
                while (true)
                {
                    using TcpClient client = listener.AcceptTcpClient();
                    try
                    {
                        // A client that sends nothing makes Read throw after 5 seconds; the inner
                        // catch logs it and the next client is accepted.
                        client.ReceiveTimeout = 5000;
                        NetworkStream stream = client.GetStream();
                        byte[] buffer = new byte[4096];
                        // Only one read is made, so longer messages are cut in the log; n is 0
                        // when the client closed first.
                        int n = stream.Read(buffer, 0, buffer.Length);
                        Log.Info($"ListenSocket<={Encoding.UTF8.GetString(buffer, 0, n)}");
                        QueueUtil.QueueRefresh.Enqueue(1);
                        byte[] reply = CodingUtil.StringToBytes(JsonConvert.SerializeObject(new Model.BaseResult { Success = true, Message = { "刷新成功" } }));
                        stream.Write(reply, 0, reply.Length);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"ListenSocket=>{ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the port cannot be bound or Accept fails; listening then stops for
                // good.
                Log.Error($"ListenSocket=>{ex.Message}");
            }
        }
    }
}
