using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

using static System.String;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 签证工具类
    /// </summary>
    public class SignUtil
	{
        /// <summary>
        /// Keys are sorted by ordinal comparison. Empty pairs are dropped
        /// and values are not URL-encoded. The secret is appended after "&amp;". For example,
        /// {b="2", a="1"} with secret "s" hashes "a=1&amp;b=2&amp;s". The result is 32 uppercase
        /// hex characters.
        /// </summary>
        public static string SignRequestBareSecret(IDictionary<string, string> parameters, string secret)
        {
            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal);
            var dem = sortedParams.GetEnumerator();

            var query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!IsNullOrEmpty(key) && !IsNullOrEmpty(value))
                {
                    if (query.Length != 0)
                    {
                        query.Append("&");
                    }
                    query.Append(key).Append("=").Append(value);
                }
            }
            query.Append("&").Append(secret);

            MD5 md5 = new MD5CryptoServiceProvider();
            var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            var result = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, so 0x0A gives "0A".
                var hex = bytes[i].ToString("X").PadLeft(2, '0');
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString().ToUpper();
        }

        /// <summary>
        /// Builds the same string as SignRequestBareSecret, but the secret follows "&amp;key=", as in
        /// "a=1&amp;b=2&amp;key=s". The "X" format already makes the output uppercase.
        /// </summary>
        public static string SignRequest(IDictionary<string, string> parameters, string secret)
        {
            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal);
            var dem = sortedParams.GetEnumerator();
            var query = new StringBuilder();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!IsNullOrEmpty(key) && !IsNullOrEmpty(value))
                {
                    if (query.Length != 0)
                    {
                        query.Append("&");
                    }
                    query.Append(key).Append("=").Append(value);
                }
            }
            query.Append("&key=").Append(secret);
            MD5 md5 = new MD5CryptoServiceProvider();
            var sign = query.ToString();
            var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(sign));
            var result = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                var hex = bytes[i].ToString("X").PadLeft(2, '0');
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString();
        }
    }
}
