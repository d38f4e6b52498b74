/*
 * Tests price changes that arrive by MQTT. The first test runs real mosquitto and mosquitto_pub
 * processes on a free loopback port and lets IMQTTBLL connect and subscribe. It then applies the
 * queued message with UpdateItems. The second test calls UpdateItems directly with a promotion
 * that has already ended.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace JalriMex.Tests.CcTool
{
    /// <summary>Price changes pushed by MQTT through a real broker (mosquitto) and the MQTTnet stand-in.</summary>
    [Collection("Setting.ini")]
    public class MqttTests : IDisposable
    {
        public void Dispose() => Tool.Restore();

        [Fact]
        public async System.Threading.Tasks.Task A_price_change_published_to_the_broker_reaches_MQTTBLL_and_the_local_list()
        {
            Tool.Reset();
            int port = Tool.FreePort();
            var dir = Tool.Temp("mqtt");
            // The same folder becomes the cloud's state, so bsj_mqtt.json lists this broker's
            // address and port.
            File.WriteAllText(Path.Combine(dir, "bsj_mqtt.json"), $"[{{\"host\":\"127.0.0.1\",\"port\":{port}}}]");
            File.WriteAllText(Path.Combine(dir, "mosquitto.conf"), $"listener {port} 127.0.0.1\nallow_anonymous true\n");
            using var broker = Process.Start(new ProcessStartInfo("mosquitto", $"-c {Path.Combine(dir, "mosquitto.conf")}") { UseShellExecute = false });
            Tool.Cloud(dir);
            Tool.Ini.SetValue("ESLSETTING", "USERCODE", "shop01");
            Tool.Ini.SetValue("ESLSETTING", "PASSWORD", EncryptUtil.MD5Encrypt("123456"));
            Tool.Resolve<ITb_ShopspBLL>().AddRang(new List<Tb_Shopsp> { Tool.Good("2100005", "牛肉", 40m) }, true, false);
            // QueueUtil.mqttMsgs is static. Draining it first keeps a message left by an earlier
            // test from passing for this one.
            while (QueueUtil.mqttMsgs.TryDequeue(out _)) { }
            var mqtt = Tool.Resolve<IMQTTBLL>();
            try
            {
                mqtt.Connect();
                // Connect stores APPID in Setting.ini, and the topic is built from it, so the test
                // waits for it (15 seconds by default, checking every 200 ms).
                Assert.True(Tool.Until(() => Tool.Ini.GetValue("ESLSETTING", "APPID") != ""));
                var topic = $"bsjesl/{Tool.Ini.GetValue("ESLSETTING", "APPID")}/price";
                var message = $"[{{\"barcode\":\"2100005\",\"mc\":\"牛腱\",\"dj_ls\":42,\"dj_cx\":36,\"cx_start\":\"{DateTime.Today:yyyy-MM-dd}\",\"cx_end\":\"{DateTime.Today.AddDays(2):yyyy-MM-dd}\"}}]";

                // Subscribing takes a moment after the connect: publish until the message arrives.
                Assert.True(Tool.Until(() =>
                {
                    // Each try publishes once and waits up to a second for the queue; the outer
                    // loop keeps trying for up to 20 seconds.
                    Process.Start(new ProcessStartInfo("mosquitto_pub", $"-h 127.0.0.1 -p {port} -t {topic} -m '{message}'") { UseShellExecute = false }).WaitForExit();
                    return Tool.Until(() => !QueueUtil.mqttMsgs.IsEmpty, 1);
                }, 20));
                QueueUtil.mqttMsgs.TryDequeue(out MqttMsg msg);
                mqtt.UpdateItems(new List<MqttMsg> { msg });

                var good = Tool.Resolve<ITb_ShopspBLL>().GetList(null).Single();
                // The promotion runs from today to two days on, so dj_tj is 36 and retail becomes
                // 42. The old retail of 40 moves to dj_ls_old.
                Assert.Equal(("牛腱", 42m, 36m, 40m), (good.mc, good.dj_ls, good.dj_tj, good.dj_ls_old));
            }
            finally
            {
                // The finally block disconnects and kills the broker even when an assertion fails.
                await mqtt.DisconnectAsync();
                broker.Kill();
            }
        }

        [Fact]
        public void A_promotion_that_is_over_leaves_the_good_at_its_retail_price()
        {
            Tool.Reset();
            Tool.Resolve<ITb_ShopspBLL>().AddRang(new List<Tb_Shopsp> { Tool.Good("2100006", "羊肉", 50m) }, true, false);

            Tool.Resolve<IMQTTBLL>().UpdateItems(new List<MqttMsg> { new MqttMsg { barcode = "2100006", dj_ls = 52m, dj_cx = 45m, cx_start = DateTime.Today.AddDays(-9), cx_end = DateTime.Today.AddDays(-2) } });

            var good = Tool.Resolve<ITb_ShopspBLL>().GetList(null).Single();
            // The promotion ended two days ago, so the special price follows the new retail of 52
            // instead of 45. The message has no mc, and the name stays.
            Assert.Equal(("羊肉", 52m, 52m), (good.mc, good.dj_ls, good.dj_tj));
        }
    }
}
