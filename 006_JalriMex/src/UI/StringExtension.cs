/*
 * Forwards any string to LangUtil.Translator and returns its result.
 */
namespace JalriMex.UI
{
    /// <summary>
    /// 字符串扩展方法
    /// </summary>
    public static class StringExtension
    {
        public static string ToLang(this string value) => LangUtil.Translator(value);
    }
}
