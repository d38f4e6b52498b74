/*
 * String extensions for searching, cutting to length, number parsing and translation. Translation
 * goes through LangTranslator. ToLang and ToLangFormat use the current LangUtil.Lang and leave
 * text as it is for zh_cn. ToTrans and ToEnglish instead take a web language code, which ToBaidu
 * maps to the translator's code by reading the LangMapAttribute of each MultiLang member through
 * GetLangMap.
 */
using System;
using System.Reflection;
using String = System.String;

namespace JalriMex.LabelBuild.Utility
{
    public static class StringExtensions
    {
        /// <summary>
        ///     Case insensitive `Contains()`.
        /// </summary>
        public static bool ContainsIgnoreCase(this string source, string value)
        {
            // A null source gives false because the lifted comparison with null is false; an empty
            // value gives true since IndexOf finds it at 0.
            return source?.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        ///     指定搜索类型类型的 `Contains()`.
        /// </summary>
        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            // Unlike ContainsIgnoreCase, an empty or null value gives false here.
            if (string.IsNullOrEmpty(value))
                return false;
            return source?.IndexOf(value, comparisonType) >= 0;
        }

        /// <summary>
        /// 多语言转换
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String ToLang(this string value)
        {
            // Only non-Chinese UI languages are translated; zh_cn returns the input unchanged.
            if (LangUtil.Lang != Model.Enums.MultiLang.zh_cn) 
                return System.Windows.Utility.LangTranslator.Translator(value,false, BaseUtil.GetLangStr);
            return value;
        }

        /// <summary>
        /// 翻译
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public static String ToTrans(this string value,string lang)
        {
            // An empty lang leaves the text unchanged; an unknown code still calls the translator,
            // with the empty string ToBaidu returns.
            if (!string.IsNullOrEmpty(lang))
            {
                return System.Windows.Utility.LangTranslator.Translator(value, false, lang.ToBaidu());
            }
            return value;
        }

        /// <summary>
        /// 英文翻译
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public static String ToEnglish(this string value, string lang)
        {
            // There is no empty check on lang here; ToBaidu turns null or empty into an empty
            // code.
            return System.Windows.Utility.LangTranslator.Translator(value, true, lang.ToBaidu());
        }

        /// <summary>
        /// 字符串截取
        /// </summary>
        /// <param name="oldStr"></param>
        /// <param name="maxLength"></param>
        /// <param name="endWith"></param>
        /// <returns></returns>
        public static string StringTruncat(this string oldStr, int maxLength, string endWith)
        {
            // Null or empty input returns just endWith, e.g. (null, 3, "...") gives "...".
            if (string.IsNullOrEmpty(oldStr))
            {
                return oldStr + endWith;
            }
            else if (maxLength < 1)
            {
                // A maxLength below 1 turns truncation off.
                return oldStr;
            }
            else if (oldStr.Length > maxLength)
            {
                // The suffix is added after the cut and is not counted: ("abcdef", 3, "...") gives
                // "abc...", six characters.
                string newStr = oldStr.Substring(0, maxLength);
                if (string.IsNullOrEmpty(endWith))
                {
                    return newStr;
                }
                else
                {
                    return newStr + endWith;
                }
            }
            else
            {
                // Text that already fits is returned without the suffix.
                return oldStr;
            }
        }

        /// <summary>
        /// WEB语言转换
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String ToWebLang(this Model.Enums.MultiLang value)
        {
            var attr = GetLangMap(value);
            // A member without LangMapAttribute gives an empty string.
            return attr == null ? string.Empty : attr.WebLang;
        }

        /// <summary>
        /// 百度翻译
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String ToBaidu(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            // Scans every MultiLang member and compares WebLang case-insensitively; the first
            // match wins, and no match gives an empty string.
            foreach (var item in Enum.GetValues(typeof(Model.Enums.MultiLang)))
            {
                var attr = GetLangMap((Model.Enums.MultiLang)item);
                if (attr != null && string.Equals(attr.WebLang, value, StringComparison.OrdinalIgnoreCase))
                {
                    return attr.Baidu;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取语言资源类
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static Model.LangMapAttribute GetLangMap(Model.Enums.MultiLang value)
        {
            // A value not defined in the enum names no field, so GetField returns null and so does
            // this method.
            var field = typeof(Model.Enums.MultiLang).GetField(value.ToString());
            if (field == null) return null;
            return (Model.LangMapAttribute)Attribute.GetCustomAttribute(field, typeof(Model.LangMapAttribute));
        }

        /// <summary>
        /// 是否数字
        /// </summary>
        public static bool IsNumeric(this string value)
        {
            // NumberStyles.Number with invariant culture accepts signs, surrounding spaces, a dot
            // as decimal point and commas as group separators, but no exponent: "1,234.5" passes
            // and "1e3" does not.
            return decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out _);
        }

        /// <summary>
        /// 转整数 (the whole part; 0 when the text is no number)
        /// </summary>
        public static int ToInt(this string value)
        {
            decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal d);
            // The cast truncates toward zero, so "-2.7" gives -2; a number beyond the int range
            // makes the cast throw OverflowException.
            return (int)d;
        }

        /// <summary>
        /// 字符串格式化
        /// </summary>
        /// <param name="value"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static String ToLangFormat(this string value, params object[] args)
        {
            // A null value throws here.
            string input = value.Trim();
            if (input.Length > 0 && LangUtil.Lang != Model.Enums.MultiLang.zh_cn)
            {
                // Translation uses the untrimmed value; only the untranslated path returns trimmed
                // text, and an empty translation falls back to the untrimmed value.
                var str = System.Windows.Utility.LangTranslator.Translator(value, false, BaseUtil.GetLangStr);
                input = string.IsNullOrEmpty(str) ? value : str;
            }
            if (args == null || args.Length == 0)
            {
                return input;
            }
            else
            {
                // With arguments the text is a composite format string, so stray braces throw
                // FormatException; without arguments it is returned as is.
                return string.Format(input, args);
            }
        }
    }
}
