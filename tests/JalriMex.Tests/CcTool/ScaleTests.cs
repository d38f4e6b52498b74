/*
 * Tests sending goods to the scale device that Tool.Scale starts and pulling them back. That
 * device is started once for the whole run, so its Goods keep what earlier tests sent, and each
 * assertion picks goods by barcode. ISendBLL.Send is given goods and scale addresses, or called
 * with no arguments after the scale list is saved. ITb_ShopspBLL.Async pulls a device's goods into
 * the local list.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace JalriMex.Tests.CcTool
{
    /// <summary>Sending goods to scales (FrmSend, auto send) and pulling them back from devices (FrmFishing).</summary>
    [Collection("Setting.ini")]
    public class ScaleTests : IDisposable
    {
        public void Dispose() => Tool.Restore();

        /// <summary>
        /// Every scale is on loopback; the brand serves as both bm_dzc and name, and check defaults
        /// to true.
        /// </summary>
        static Ts_IpAddress Scale(string brand, string port, bool check = true) =>
            new Ts_IpAddress { ip = "127.0.0.1", port = port, bm_dzc = brand, name = brand, check = check, bm_zh = "01" };

        [Fact]
        public void Goods_sent_to_a_scale_arrive_there_with_the_scale_identifier()
        {
            Tool.Reset();
            // The DZCBS value 22 is expected on the device as each good's bs.
            Tool.Ini.SetValue("PRODUCT", "DZCBS", "22");
            var device = Tool.Scale;
            var goods = new List<Tb_Shopsp> { Tool.Good("2100001", "苹果", 12.8m), Tool.Good("2100002", "香蕉", 6.5m) };

            var result = Tool.Resolve<ISendBLL>().Send(goods, new List<Ts_IpAddress> { Scale("DH", "4001"), Scale("TLDNew", "3001", check: false) }, false, "", null);

            Assert.True(result.Success, result.Message.FirstOrDefault());
            // ToDictionary throws on a repeated barcode, so each good must be on the device once.
            // Its brand DH ties it to the checked DH scale rather than the unchecked TLDNew one.
            var kept = device.Goods.Where(g => ((string)g["barcode"]).StartsWith("21000")).ToDictionary(g => (string)g["barcode"]);
            Assert.Equal(12.8m, (decimal)kept["2100001"]["dj_ls"]);
            Assert.Equal(("香蕉", "22", "DH"), ((string)kept["2100002"]["mc"], (string)kept["2100002"]["bs"], (string)kept["2100002"]["brand"]));
        }

        [Fact]
        public void A_scale_that_does_not_answer_is_reported_and_the_others_still_get_the_goods()
        {
            Tool.Reset();
            var device = Tool.Scale;

            // The first scale gets a port that FreePort has just released, so nothing answers
            // there; the second scale is the device on 5001.
            var result = Tool.Resolve<ISendBLL>().Send(new List<Tb_Shopsp> { Tool.Good("2100009", "梨", 3m) }, new List<Ts_IpAddress> { Scale("DJ", Tool.FreePort().ToString()), Scale("DJ", "5001") }, false, "", null);

            Assert.False(result.Success);
            // The message counts one failed scale, yet the good still reached the scale that
            // answered.
            Assert.Contains("失败1台", result.Message[0]);
            Assert.Contains(device.Goods, g => (string)g["barcode"] == "2100009");
        }

        [Fact]
        public void Auto_send_sends_the_weighed_goods_of_the_scale_list_at_the_current_price()
        {
            Tool.Reset();
            // With SENDTJ set to 1, the special price is sent: the device gets 2.5, not the retail
            // 3.2.
            Tool.Ini.SetValue("REMEMBER", "SENDTJ", "1");
            var device = Tool.Scale;
            var good = Tool.Good("2100003", "西瓜", 3.2m);
            good.dj_tj = 2.5m;
            Tool.Resolve<ITb_ShopspBLL>().AddRang(new List<Tb_Shopsp> { good, Tool.Good("6900003", "可乐", 3m, flag_czfs: 0) }, true, false);
            // The scale list is saved to DirUtil.IPConfig for the argument-free Send below. The
            // cola has flag_czfs 0 and must not reach the device.
            TextUtil.WriteToFile(DirUtil.IPConfig, JsonConvert.SerializeObject(new[] { Scale("DJ", "5001") }));

            var result = Tool.Resolve<ISendBLL>().Send();

            Assert.True(result.Success, result.Message.FirstOrDefault());
            Assert.Equal(2.5m, (decimal)device.Goods.Single(g => (string)g["barcode"] == "2100003")["dj_ls"]);
            Assert.DoesNotContain(device.Goods, g => (string)g["barcode"] == "6900003");
        }

        [Fact]
        public async Task A_probe_finds_the_device_online_and_its_goods_are_pulled_into_the_local_list()
        {
            Tool.Reset();
            var device = Tool.Scale;
            Tool.Resolve<ISendBLL>().Send(new List<Tb_Shopsp> { Tool.Good("2100004", "猪肉", 28m) }, new List<Ts_IpAddress> { Scale("DJ", "5001") }, false, "", null);

            // The probe as FrmFishing sends it, off the UI thread: UDP to port 5001, online when the
            // answer says Success within a second.
            bool online = false;
            await Task.Run(() =>
            {
                var probe = new NetworkCommunicator();
                // online turns true only when a reply parses as a BaseResult with Success true; a
                // reply that deserializes to null leaves it false.
                probe.OnUdpDataReceived += (data, from) => online = JsonConvert.DeserializeObject<BaseResult>(CodingUtil.BytesToString(data))?.Success == true;
                probe.StartUdpListener(5001, "127.0.0.1");
                probe.SendUdpDataAsync(CodingUtil.StringToBytes(JsonConvert.SerializeObject(new Tb_Shopsp { id = "1" })));
            });
            // The reply is awaited for up to a second.
            Assert.True(Tool.Until(() => online, 1));

            var result = Tool.Resolve<ITb_ShopspBLL>().Async("127.0.0.1");

            Assert.True(result.Success, result.Message.FirstOrDefault());
            var pulled = Tool.Resolve<ITb_ShopspBLL>().GetList(null).Single(t => t.barcode == "2100004");
            // The pulled good comes back with 28 as both its retail and its special price.
            Assert.Equal((28m, 28m), (pulled.dj_ls, pulled.dj_tj));
        }
    }
}
