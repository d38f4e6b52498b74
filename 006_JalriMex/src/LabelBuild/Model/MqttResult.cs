namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 远程打印消息 (MQTT): data is the list of Td_Bill_Chst_Detail to print as JSON (plain or
    /// gzip+base64), table the id of the template to print them with.
    /// </summary>
    public class MqttResult
    {
        public string data { get; set; }
        public string table { get; set; }
    }
}
