using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// Talks to the devices on the shop's network (scales and other devices): UDP datagrams to one
    /// device with its replies raised as events, and one TCP request with its reply.
    /// </summary>
    public class NetworkCommunicator
    {
        public delegate void UdpDataReceivedHandler(byte[] data, IPEndPoint remoteEndPoint);

        public delegate void ErrorOccurredHandler(string error);

        public event UdpDataReceivedHandler OnUdpDataReceived;

        public event ErrorOccurredHandler OnErrorOccurred;

        private UdpClient _udp;

        private IPEndPoint _remote;

        /// <summary>
        /// Opens a UDP socket on a free local port for the device at ip:port; each datagram that
        /// comes back raises OnUdpDataReceived.
        /// </summary>
        public void StartUdpListener(int port, string ip)
        {
            try
            {
                _remote = new IPEndPoint(IPAddress.Parse(ip), port);
                _udp = new UdpClient(0);
                Receive();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke($"{ip}:{port}=>{ex.Message}");
            }
        }

        private async void Receive()
        {
            try
            {
                while (true)
                {
                    UdpReceiveResult result = await _udp.ReceiveAsync();
                    OnUdpDataReceived?.Invoke(result.Buffer, result.RemoteEndPoint);
                }
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex.Message);
            }
        }

        public async void SendUdpDataAsync(byte[] data)
        {
            try
            {
                await _udp.SendAsync(data, data.Length, _remote);
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex.Message);
            }
        }

        /// <summary>
        /// Sends text to ip:port over TCP, ends the sending side and returns all that the device
        /// answers until it closes the connection.
        /// </summary>
        public static string SendTcp(string ip, int port, string text)
        {
            using TcpClient tcp = new TcpClient();
            IAsyncResult connect = tcp.BeginConnect(ip, port, null, null);
            if (!connect.AsyncWaitHandle.WaitOne(5000))
            {
                throw new TimeoutException($"{ip}:{port}连接超时");
            }
            tcp.EndConnect(connect);
            tcp.ReceiveTimeout = 30000;
            NetworkStream stream = tcp.GetStream();
            byte[] bytes = CodingUtil.StringToBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            tcp.Client.Shutdown(SocketShutdown.Send);
            using StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            return reader.ReadToEnd();
        }
    }
}
