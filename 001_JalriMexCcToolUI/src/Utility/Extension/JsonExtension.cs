namespace JalriMex.CcTool.Utility.Extension
{
    public static class JsonExtension
    {
        /// <summary>Text that cannot be read gives null.</summary>
        public static T DeserializeObject<T>(this string json) => JsonConvert.DeserializeObject<T>(json);

        public static string SerializeObject(this object value) => JsonConvert.SerializeObject(value);
    }
}
