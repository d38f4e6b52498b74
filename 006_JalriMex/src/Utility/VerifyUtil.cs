using System.Text.RegularExpressions;

namespace JalriMex.Utility
{
    public class VerifyUtil
    {
        /// <summary>
        /// 是否数字字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNumeric(string value)
        {
            // Same pattern as SortableBindingList.IsNumeric, so "" and "." also count as numeric.
            return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
        }

        /// <summary>
        /// 去除数字
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string RemoveNumber(string key)
        {
            Regex regex = new Regex(@"\d");
            string temp = regex.Replace(key, "");
            return temp;
        }

        /// <summary>
        /// 去掉非数字字符串
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string RemoveNotNumber(string key)
        {
            // Keeps only digits: "a1b2" gives "12".
            Regex regex = new Regex(@"[^\d]*");
            string temp = regex.Replace(key, "");
            return temp;
        }

        /// <summary>
        /// 是否包含中文
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool HasChinese(string str)
        {
            // Checks the CJK Unified Ideographs range U+4E00 to U+9FA5 only.
            return Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }
    }
}
