/*
 * Runs remote printing end to end. The constructor starts a local HTTP server whose device_mqtt
 * row names a broker host, writes a mosquitto config that listens on that host and starts the
 * broker, points the program's URL and MAC at the server, and sets the CHST edition. The test logs
 * in and connects MQTTBLL, then waits for the server's device row to go online. It publishes a
 * gzip-compressed message to the device's topic with mosquitto_pub and checks both the PrintEvent
 * payload and the tb_print_report row. Dispose stops both processes, puts back the ini values and
 * clears the cached MAC so that it is read again.
 */
using JalriMex.BLL;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.StubServer;
using JalriMex.UI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace JalriMex.Tests.Settings
{
    /// <summary>
    /// Remote printing of the CHST edition: MQTTBLL registers the device with the stand-in, which
    /// names a broker (a mosquitto of this test on a loopback address of its own, port 1883, the
    /// port MQTTBLL connects to), subscribes, and a message published there becomes a print.
    /// </summary>
    public class RemotePrintTests : IDisposable
    {
        /// <summary>
        /// Per-instance temp folder for the server's data and the broker's config. The GUID keeps
        /// repeated runs apart, and Dispose deletes the folder recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "jalrimex-mqtt-" + Guid.NewGuid().ToString("N"));
        static readonly byte[] id = Guid.NewGuid().ToByteArray();
        /// <summary>
        /// Each middle octet is a GUID byte mod 250 plus one, so it lies in 1..250: a byte of 0
        /// gives 1 and a byte of 255 gives 255 % 250 + 1 = 6. Because id is static, every instance
        /// of this class shares the same host.
        /// </summary>
        readonly string host = $"127.{id[0] % 250 + 1}.{id[1] % 250 + 1}.9";
        readonly Server server;
        readonly Process broker;
        /// <summary>
        /// Field initializers run before the constructor body overwrites these keys, so Dispose can
        /// write the user's own values back.
        /// </summary>
        readonly string url = BaseUtil.ini.GetValue(Global.Remember, "URL"), mac = BaseUtil.ini.GetValue(Global.Remember, "MAC");

        public RemotePrintTests()
        {
            server = new Server(0, dir).Start();
            // The registration reply names this host as the broker, so MQTTBLL reaches the
            // mosquitto that is started below.
            server.Table("device_mqtt").Add(new JObject { ["mqtthost"] = host });
            File.WriteAllText(Path.Combine(dir, "mosquitto.conf"), $"listener 1883 {host}\nallow_anonymous true\n");
            // The broker runs as a child process without a shell. Dispose kills it.
            broker = Process.Start(new ProcessStartInfo("mosquitto", $"-c {Path.Combine(dir, "mosquitto.conf")}") { UseShellExecute = false });
            BaseUtil.ini.SetValue(Global.Remember, "URL", server.Url);
            BaseUtil.ini.SetValue(Global.Remember, "MAC", "02-00-00-00-00-10");
            // SetUrl makes the program take the URL just written to the ini instead of the one it
            // had read before.
            AutoFac.Resolve<ISettingBLL>().SetUrl();
            PUtil.TYPE = PTYPE.CHST;
        }

        public void Dispose()
        {
            broker.Kill();
            server.Stop();
            BaseUtil.ini.SetValue(Global.Remember, "URL", url);
            BaseUtil.ini.SetValue(Global.Remember, "MAC", mac);
            // The program keeps the address and the MAC once read: read them again from the ini.
            AutoFac.Resolve<ISettingBLL>().SetUrl();
            ((BaseBLL)AutoFac.Resolve<IMQTTBLL>()).mac = null;
            PUtil.TYPE = PTYPE.NONE;
            // The recursive delete removes the server's data and mosquitto.conf together.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Polls every 100 ms for up to 20 s. It returns a final evaluation of the condition, so a
        /// condition that becomes true just at the deadline still counts.
        /// </summary>
        static bool Until(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end) Thread.Sleep(100);
            return condition();
        }

        [Fact]
        public async System.Threading.Tasks.Task A_message_of_bill_items_published_to_the_broker_is_printed_and_recorded_and_the_device_goes_on_and_off_line()
        {
            // The print record lands in the local tb_print_report, so the local database update
            // runs before anything is printed.
            AutoFac.Resolve<IDbUpdateBLL>().Update();
            Assert.True((await AutoFac.Resolve<IAccountBLL>().Login(new Hashtable { { "username", "m1:chst" }, { "password", "123456" } })).Success);
            var mqtt = (MQTTBLL)AutoFac.Resolve<IMQTTBLL>();
            List<Tb_Shopsp_Print> printed = null;
            string template = null;
            // The handler only captures the list and the template id. The asserts read them after
            // Until has seen printed set.
            mqtt.PrintEvent += (list, id) => (printed, template) = ((List<Tb_Shopsp_Print>)list, id);
            try
            {
                mqtt.Connect();
                JObject Device() => server.Table("devices").SingleOrDefault();
                // The int? cast lets a missing row or field read as null while polling, instead of
                // throwing.
                Assert.True(Until(() => (int?)Device()?["flag_online"] == 1));
                Assert.Equal(("7001", "700"), ((string)Device()["id_store"], (string)Device()["id_merchant"]));

                // Decimal sequence numbers lose their trailing zeros, whole ones keep theirs.
                var items = "[{\"id\":\"d1\",\"dh\":\"CK001\",\"barcode\":\"6901234567892\",\"GoodsName\":\"香梨\",\"Qty\":2,\"totalxh\":\"1.50/3.00\"},"
                    + "{\"id\":\"d2\",\"dh\":\"CK001\",\"GoodsName\":\"香梨\",\"Qty\":1,\"totalxh\":\"10/20\",\"goodsxh\":\"2/10\"}]";
                // The item array is gzip-compressed into a string under data. The table field
                // carries the template id that PrintEvent reports.
                var message = new JObject { ["data"] = GZipUtil.GZipCompressString(items), ["table"] = "tpl-remote" }.ToString(Newtonsoft.Json.Formatting.None);
                // The topic is whatever the server stored on the device row. WaitForExit makes
                // sure the publish has finished before polling for the print.
                Process.Start(new ProcessStartInfo("mosquitto_pub", $"-h {host} -p 1883 -t {Device()["topic"]} -m '{message}'") { UseShellExecute = false }).WaitForExit();

                Assert.True(Until(() => printed != null));
                var item = printed.First();
                // Worked example: totalxh "1.50/3.00" arrives as "1.5/3", while the second item's
                // "10/20" is unchanged. mc, count and dh come from GoodsName, Qty and dh.
                Assert.Equal(("香梨", 2, "CK001", "1.5/3", "tpl-remote"), (item.mc, item.count, item.dh, item.totalxh, template));
                Assert.Equal(("10/20", "2/10"), (printed[1].totalxh, printed[1].goodsxh));
                var console = AutoFac.Resolve<IDbMgrBLL>();
                // Finds the report row by the printed item's id_print. SingleOrDefault yields null
                // until the row is written, which Until polls for.
                DataRow Record() => ((DataTable)console.GetDataTable($"select id_template, content_template from tb_print_report where id = '{item.id_print}'").Data).Rows.Cast<DataRow>().SingleOrDefault();
                Assert.True(Until(() => Record() != null));
                Assert.Equal("tpl-remote", Record()["id_template"]);
                // content_template is stored gzip-compressed, so it is decompressed before looking
                // for the item name.
                Assert.Contains("香梨", GZipUtil.GZipDecompressString((string)Record()["content_template"]));

                // Reporting state 0 sets the server's flag_online back to 0, which is read
                // straight afterwards.
                await mqtt.AsyncUpdateState(0);
                Assert.Equal(0, (int)Device()["flag_online"]);
            }
            finally
            {
                // The stop flag is raised before the disconnect. When Connect created no client,
                // the null check falls back to a completed task.
                mqtt._stop = true;
                await (mqtt._mqttClient?.DisconnectAsync() ?? System.Threading.Tasks.Task.CompletedTask);
            }
        }
    }
}
