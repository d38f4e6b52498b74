using System;
using System.Text.RegularExpressions;

namespace JalriMex.LabelBuild.Utility
{
    public static class VerifyUtil
    {
        /// <summary>
        /// 验证string是否为数字类型
        /// </summary>
        /// <param name="value">要验证的值</param>
        /// <returns>布尔值</returns>
        public static bool IsNumeric(string value)
        {
            // Every part is optional, so "", "+", "." and "-." all count as numeric.
            return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
        }

        /// <summary>
        /// 去除数字
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string RemoveNumber(string key)
        {
            return Regex.Replace(key, @"\d", "");
        }

        /// <summary>
        /// 去除非数字字符
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string RemoveNotNumber(string key)
        {
            // This keeps digits only, so "a1b2" gives "12"; a null key throws.
            return Regex.Replace(key, @"[^\d]*", "");
        }

        /// <summary>
        /// 检测是否有中文字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool HasChinese(this string str)
        {
            // Only the CJK Unified Ideographs range U+4E00 to U+9FA5 is checked; Chinese
            // punctuation does not count.
            return Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }
        /// <summary>
        /// WebP图片: the stream starts with "RIFF" and has "WEBP" at byte 8; the position is put
        /// back where it was.
        /// </summary>
        public static bool IsWebP(System.IO.Stream stream)
        {
            var head = new byte[12];
            long position = stream.Position;
            int read = stream.Read(head, 0, 12);
            stream.Position = position;
            return read == 12 && System.Text.Encoding.ASCII.GetString(head, 0, 4) == "RIFF" && System.Text.Encoding.ASCII.GetString(head, 8, 4) == "WEBP";
        }
    }
}
