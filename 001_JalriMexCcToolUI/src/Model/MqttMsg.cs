using System;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// A price change pushed by MQTT: the good's barcode, name, retail price, and a promotion price
    /// that holds from cx_start to cx_end.
    /// </summary>
    public class MqttMsg
    {
        public string barcode { get; set; }
        public string mc { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_cx { get; set; }
        public DateTime? cx_start { get; set; }
        public DateTime? cx_end { get; set; }
    }
}
