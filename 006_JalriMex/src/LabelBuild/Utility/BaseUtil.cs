namespace JalriMex.LabelBuild.Utility
{
    public class BaseUtil
    {
        /// <summary>
        /// Built with an empty path, so it reads and writes Setting.ini in the cache directory.
        /// </summary>
        public static IniUtil ini = new IniUtil("");
        /// <summary>
        /// The interface language's web code (LangMap), handed to the translator.
        /// </summary>
        public static string GetLangStr => LangUtil.Lang.ToWebLang();
    }
}
