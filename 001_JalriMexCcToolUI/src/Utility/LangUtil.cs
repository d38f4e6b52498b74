namespace JalriMex.CcTool.Utility
{
    public class LangUtil
    {
        /// <summary>
        /// The tool ships in Chinese only, so a text is its own translation.
        /// </summary>
        public static string GetLanguageText(string text) => text;
    }
}
