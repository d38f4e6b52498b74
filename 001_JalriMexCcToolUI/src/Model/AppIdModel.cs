namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// What the BSJ label cloud answers to a login: the app's key pair, and the MQTT broker and
    /// topic on which it pushes price changes.
    /// </summary>
    public class AppIdModel
    {
        public string appid { get; set; }
        public string appsecret { get; set; }
        public string mqtthost { get; set; }
        public int mqttport { get; set; }
        public string topic { get; set; }
    }
}
