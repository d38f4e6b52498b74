namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// Newtonsoft.Json for the tool's own messages and files. Text that cannot be read gives the
    /// type's default (null), not an exception.
    /// </summary>
    public class JsonConvert
    {
        public static T DeserializeObject<T>(string json)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            }
            catch
            {
                return default;
            }
        }

        public static string SerializeObject(object value) => Newtonsoft.Json.JsonConvert.SerializeObject(value);
    }
}
