// Stand-in for the MQTTnet 2.4 client library (assemblies MQTTnet and MQTTnet.Core), which no served
// package provides for net48. It holds only the members that JalriMex's MQTTBLL classes call, and
// speaks MQTT 3.1.1 over TCP to a real broker (e.g. mosquitto): CONNECT, SUBSCRIBE, receiving
// PUBLISH (QoS 0 and 1), PINGREQ keep-alive and DISCONNECT.
using MQTTnet.Core.Client;
using MQTTnet.Core.Packets;
using MQTTnet.Core.Protocol;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MQTTnet
{
    public class MqttClientFactory
    {
        public MqttClient CreateMqttClient() => new MqttClient();
    }
}

namespace MQTTnet.Core.Protocol
{
    public enum MqttQualityOfServiceLevel
    {
        AtMostOnce = 0,
        AtLeastOnce = 1,
        ExactlyOnce = 2
    }
}

namespace MQTTnet.Core.Packets
{
    public class TopicFilter
    {
        public TopicFilter(string topic, MqttQualityOfServiceLevel qualityOfServiceLevel)
        {
            Topic = topic;
            QualityOfServiceLevel = qualityOfServiceLevel;
        }

        public string Topic { get; }
        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; }
    }
}

namespace MQTTnet.Core.Client
{
    public class MqttApplicationMessage
    {
        /// <summary>
        /// The message carries only its payload here, while MQTTnet's MqttApplicationMessage also
        /// holds the topic, QoS level and retain flag.
        /// </summary>
        public byte[] Payload { get; set; }
    }

    public class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        public MqttApplicationMessageReceivedEventArgs(MqttApplicationMessage applicationMessage) => ApplicationMessage = applicationMessage;
        public MqttApplicationMessage ApplicationMessage { get; }
    }

    public class MqttClientTcpOptions
    {
        public string Server { get; set; }
        public int Port { get; set; } = 1883;
        public string ClientId { get; set; } = Guid.NewGuid().ToString("N");
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool CleanSession { get; set; } = true;
        public TimeSpan KeepAlivePeriod { get; set; } = TimeSpan.FromSeconds(5);
    }

    /// <summary>
    /// This client can only receive: it has no PublishAsync and no TLS, and MQTTnet's client offers
    /// both.
    /// </summary>
    public class MqttClient
    {
        private TcpClient _tcp;
        private Stream _stream;
        private readonly object _write = new object();
        private ushort _packetId;
        private TaskCompletionSource<byte[]> _ack;
        private Timer _ping;

        public event EventHandler<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceived;
        public event EventHandler Connected;
        public event EventHandler Disconnected;

        public bool IsConnected { get; private set; }

        /// <summary>Opens the TCP connection, sends CONNECT and waits for an accepting CONNACK.</summary>
        public async Task ConnectAsync(MqttClientTcpOptions options)
        {
            var tcp = new TcpClient();
            await tcp.ConnectAsync(options.Server, options.Port);
            _tcp = tcp;
            _stream = tcp.GetStream();
            var body = new MemoryStream();
            WriteString(body, "MQTT");
            byte flags = (byte)((options.CleanSession ? 0x02 : 0) | (options.UserName != null ? 0x80 : 0) | (options.Password != null ? 0x40 : 0));
            var keepAlive = (ushort)options.KeepAlivePeriod.TotalSeconds;
            body.Write(new byte[] { 4, flags, (byte)(keepAlive >> 8), (byte)keepAlive }, 0, 4);
            WriteString(body, options.ClientId ?? "");
            if (options.UserName != null) WriteString(body, options.UserName);
            if (options.Password != null) WriteString(body, options.Password);
            Send(0x10, body.ToArray());
            // No timeout guards the CONNACK wait here, and a refusal throws a plain Exception.
            // MQTTnet applies its communication timeout to this wait and throws its own
            // connecting-failed exception.
            var (type, connack) = await Task.Run(() => ReadPacket());
            if (type >> 4 != 2 || connack.Length < 2 || connack[1] != 0)
            {
                tcp.Close();
                throw new Exception($"MQTT connect refused ({(connack.Length > 1 ? connack[1] : -1)})");
            }
            IsConnected = true;
            new Thread(ReadLoop) { IsBackground = true }.Start();
            // PINGRESP is never awaited here, so a silent broker is noticed only when the socket
            // fails. MQTTnet waits for the response and disconnects when it times out.
            if (keepAlive > 0) _ping = new Timer(_ => { try { Send(0xC0, new byte[0]); } catch { } }, null, keepAlive * 1000, keepAlive * 1000);
            Connected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Sends SUBSCRIBE for the filters and waits for the SUBACK.</summary>
        public async Task SubscribeAsync(IList<TopicFilter> topicFilters)
        {
            // This returns a Task without a value, where MQTTnet returns one subscribe result per
            // filter.
            var body = new MemoryStream();
            var id = ++_packetId;
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)id);
            foreach (var filter in topicFilters)
            {
                WriteString(body, filter.Topic);
                body.WriteByte((byte)filter.QualityOfServiceLevel);
            }
            var ack = _ack = new TaskCompletionSource<byte[]>();
            Send(0x82, body.ToArray());
            if (await Task.WhenAny(ack.Task, Task.Delay(10000)) != ack.Task) throw new TimeoutException("MQTT SUBACK not received");
            var suback = ack.Task.Result;
            for (int i = 2; i < suback.Length; i++)
                if (suback[i] == 0x80) throw new Exception($"MQTT subscription {i - 1} refused");
        }

        /// <summary>Sends DISCONNECT and closes the connection.</summary>
        public Task DisconnectAsync()
        {
            try { if (IsConnected) Send(0xE0, new byte[0]); } catch { }
            Close();
            return Task.FromResult(0);
        }

        private void ReadLoop()
        {
            try
            {
                while (true)
                {
                    var (type, body) = ReadPacket();
                    switch (type >> 4)
                    {
                        case 3: // PUBLISH
                            int len = body[0] << 8 | body[1];
                            int qos = (type >> 1) & 3, start = 2 + len + (qos > 0 ? 2 : 0);
                            if (qos == 1) Send(0x40, new[] { body[2 + len], body[3 + len] });
                            if (qos == 2) Send(0x50, new[] { body[2 + len], body[3 + len] });
                            var payload = new byte[body.Length - start];
                            Array.Copy(body, start, payload, 0, payload.Length);
                            ApplicationMessageReceived?.Invoke(this, new MqttApplicationMessageReceivedEventArgs(new MqttApplicationMessage { Payload = payload }));
                            break;
                        case 6: // PUBREL of a QoS 2 message
                            Send(0x70, body);
                            break;
                        case 9: // SUBACK
                            _ack?.TrySetResult(body);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            Close();
        }

        private void Close()
        {
            _ping?.Dispose();
            _ping = null;
            try { _tcp?.Close(); } catch { }
            _ack?.TrySetException(new IOException("MQTT connection closed"));
            lock (_write)
            {
                if (!IsConnected) return;
                IsConnected = false;
            }
            Disconnected?.Invoke(this, EventArgs.Empty);
        }

        private void Send(byte header, byte[] body)
        {
            var packet = new MemoryStream();
            packet.WriteByte(header);
            int length = body.Length;
            do
            {
                byte b = (byte)(length % 128);
                length /= 128;
                packet.WriteByte(length > 0 ? (byte)(b | 0x80) : b);
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            lock (_write) packet.WriteTo(_stream);
        }

        private (int, byte[]) ReadPacket()
        {
            int type = ReadByte(), length = 0, shift = 0, b;
            do
            {
                b = ReadByte();
                length |= (b & 0x7F) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);
            var body = new byte[length];
            for (int read = 0; read < length;)
            {
                int n = _stream.Read(body, read, length - read);
                if (n <= 0) throw new IOException("MQTT connection closed");
                read += n;
            }
            return (type, body);
        }

        private int ReadByte()
        {
            int b = _stream.ReadByte();
            if (b < 0) throw new IOException("MQTT connection closed");
            return b;
        }

        private static void WriteString(Stream stream, string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);
            stream.WriteByte((byte)(bytes.Length >> 8));
            stream.WriteByte((byte)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
