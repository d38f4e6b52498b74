using System.Collections.Concurrent;
using JalriMex.LabelBuild.Utility;

namespace System.Windows.Utility
{
    /// <summary>
    /// Interface-text translation through the program's language table (LangUtil).
    /// </summary>
    public static class LangTranslator
    {
        /// <summary>
        /// The translation of value, or value itself; a text with no translation yet is kept in
        /// ConcurrentUtil.LangsExist (empty value) for DataSyncBLL.Set10 to send.
        /// </summary>
        public static string Translator(string value, bool english, string lang)
        {
            if (string.IsNullOrEmpty(value)) return value;
            string key = value.Replace("\r\n", "").Trim();
            if (ConcurrentUtil.LangsExist.TryGetValue(key, out string known) && !string.IsNullOrEmpty(known)) return known;
            string result = LangUtil.Translator(value);
            ConcurrentUtil.LangsExist[key] = result == value && VerifyUtil.HasChinese(value) ? "" : result;
            return result;
        }
    }

    public static class ConcurrentUtil
    {
        /// <summary>
        /// 界面文字 → 译文 of the interface language.
        /// </summary>
        public static ConcurrentDictionary<string, string> LangsExist { get; } = new ConcurrentDictionary<string, string>();
    }
}
