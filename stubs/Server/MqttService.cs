// Stand-in of the cloud's device service that the main program's MQTTBLL (remote printing, CHST
// edition) talks to at its main address (ini [Remember] URL). Not the real service:
// - externalservice/registerdevice: keeps the device in table "devices" (by devicesn) and answers
//   the MQTT broker of table "device_mqtt" (by default 127.0.0.1, which the program reaches on port
//   1883), a client id and the device's topic "posprint/DEVICESN"; a message published there prints.
// - externalservice/setdeviceonlinestate: keeps flag_online (1 online, 0 offline) and its time on
//   the device.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace JalriMex.StubServer
{
    public partial class Server
    {
        void RegisterMqtt()
        {
            Map("/externalservice/registerdevice", r =>
            {
                if (string.IsNullOrEmpty(r["devicesn"]) || string.IsNullOrEmpty(r["id_store"])) return Reply.Fail("设备编号和门店不能为空");
                var device = Table("devices").FirstOrDefault(d => (string)d["devicesn"] == r["devicesn"]) ?? new JObject
                {
                    ["deviceid"] = Next().ToString(),
                    ["devicesn"] = r["devicesn"],
                    ["topic"] = "posprint/" + r["devicesn"],
                    ["flag_online"] = 0,
                };
                device["devicekind"] = r["devicekind"];
                device["devicemc"] = r["devicemc"];
                device["id_merchant"] = r["id_merchant"];
                device["id_store"] = r["id_store"];
                Keep("devices", device, "devicesn");
                var broker = Table("device_mqtt").FirstOrDefault();
                return Reply.Done(new JObject
                {
                    ["mqtthost"] = (string)broker?["mqtthost"] ?? "127.0.0.1",
                    ["mqttport"] = (string)broker?["mqttport"] ?? "1883",
                    ["username"] = broker?["username"],
                    ["password"] = broker?["password"],
                    ["client_id"] = "posprint_" + device["deviceid"],
                    ["topic"] = device["topic"],
                    ["deviceid"] = device["deviceid"],
                });
            });
            Map("/externalservice/setdeviceonlinestate", r =>
            {
                var device = Table("devices").FirstOrDefault(d => (string)d["devicesn"] == r["devicesn"]);
                if (device == null) return Reply.Fail("设备未注册");
                device["flag_online"] = int.Parse(r["flag_online"]);
                device["rq_online"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Keep("devices", device, "devicesn");
                return Reply.Done();
            });
        }
    }
}
