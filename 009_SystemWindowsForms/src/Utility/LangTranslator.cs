using System.Windows.Forms;

namespace System.Windows.Utility
{
    /// <summary>
    /// 翻译
    /// Translation works from the dictionary the program loads from its language spreadsheets
    /// (ConcurrentUtil.LangsExist); no translation service is called.
    /// </summary>
    public static class LangTranslator
    {
        /// <summary>
        /// The translation of value, or value itself when the dictionary has none or when lang (the
        /// target language code) is empty. A text not yet in the dictionary is added with an empty
        /// translation, unless it is a translation already (a text set translated before its window
        /// is translated, a title that follows its window's caption). english asks for English; the
        /// dictionary holds the language in use, so it takes the same lookup.
        /// </summary>
        public static string Translator(string value, bool english, string lang)
        {
            if (string.IsNullOrWhiteSpace(value) || string.IsNullOrEmpty(lang))
                return value;
            var langs = ConcurrentUtil.LangsExist;
            if (langs.TryGetValue(value, out var text))
                return string.IsNullOrEmpty(text) ? value : text;
            if (langs.Values.Contains(value))
                return value;
            if (langs.TryAdd(value, ""))
                ConcurrentUtil.LangsChanged = true;
            return value;
        }
    }
}
