/*
 * Produces a request signature. Parameters are sorted by ordinal key, and pairs with an empty name
 * or value are dropped. The rest are joined as name=value with &, then &key= and the secret are
 * appended. The UTF-8 text is hashed with MD5 into 32 uppercase hex characters. The three-argument
 * overload removes the comma-separated names in ignore and then delegates to the two-argument one.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.LabelBuild.Utility
{
    public class SignUtil
    {
        /// <summary>
        /// 请求参数签名
        /// </summary>
        /// <param name="parameters">请求参数</param>
        /// <param name="secret">密钥</param>
        /// <returns>签名字符串</returns>
        public static string SignRequest(IDictionary<string, string> parameters, string secret)
        {
            bool hasParam = false;
            // Ordinal order puts uppercase before lowercase, so a key B precedes a key a; a null
            // parameters dictionary makes this constructor throw.
            IEnumerator<KeyValuePair<string, string>> dem = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal).GetEnumerator();
            StringBuilder query = new StringBuilder();
            while (dem.MoveNext())
            {
                string name = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                {
                    if (hasParam)
                    {
                        query.Append("&");
                    }
                    // Example: b=2, a=1 and c with an empty value, with secret s, give
                    // a=1&b=2&key=s; c is skipped.
                    query.Append(name).Append("=").Append(value);
                    hasParam = true;
                }
            }
            query.Append("&key=").Append(secret);

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();   //加密后是一个字节类型的数组  
            string src = query.ToString();
            byte[] md5Bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(src));
            StringBuilder hexValue = new StringBuilder();
            for (int index = 0; index < md5Bytes.Length; index++)
            {
                // Each byte becomes uppercase hex padded to two characters, so 10 gives 0A.
                string t = md5Bytes[index].ToString("X").PadLeft(2, '0');
                if (t.Length == 1)
                    hexValue.Append("0");
                hexValue.Append(t);
            }

            return hexValue.ToString();
        }

        /// <summary>
        /// 请求参数签名, leaving out the parameters named in ignore (comma separated).
        /// </summary>
        public static string SignRequest(IDictionary<string, string> parameters, string secret, string ignore)
        {
            // The copy leaves the caller's dictionary unchanged. A null ignore removes nothing,
            // and names are trimmed, so a, b removes both a and b.
            var kept = new Dictionary<string, string>(parameters);
            foreach (var name in (ignore ?? "").Split(','))
            {
                kept.Remove(name.Trim());
            }
            return SignRequest(kept, secret);
        }

    }
}
