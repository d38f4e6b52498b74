/*
 * Plain data holders for a saved grid column layout and for MQTT connection settings.
 */
namespace JalriMex.LabelBuild.Model
{
    public class DataGridViewStyle
    {
        public string Id { get; set; }
        public string ColumnName { get; set; }
        public int ColumnWidth { get; set; }
        public int DisplayIndex { get; set; }
    }

    /// <summary>
    /// Every setting, the port included, is kept as a string.
    /// </summary>
    public class MqttModel
    {
        public string mqtthost { get; set; }
        public string mqttport { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string client_id { get; set; }
        public string topic { get; set; }
        public string deviceid { get; set; }
    }
}
