using System.Collections.Concurrent;

namespace System.Windows.Forms
{
    /// <summary>
    /// 共享集合
    /// </summary>
    public static class ConcurrentUtil
    {
        /// <summary>
        /// 界面文字的译文（中文 → 译文）
        /// Filled from the language spreadsheets by the program; a text met with no translation is
        /// added with an empty one, so it can be saved and sent for translation.
        /// </summary>
        public static ConcurrentDictionary<string, string> LangsExist { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Set when LangsExist got a new text since the language file was last written.
        /// </summary>
        internal static bool LangsChanged;
    }
}
