/*
 * Encrypts text with DES into upper-case hex and back again, and also computes MD5 hashes. Both
 * DES methods derive the key and IV from the same fixed ASCII string, so MD5Decrypt reverses
 * MD5Encrypt only while that string is unchanged. Text bytes use Encoding.Default on both sides,
 * which ties the result to the system code page.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 加密解密：MD5Encrypt/MD5Decrypt 实为 DES（十六进制文本），用于 ini 密码和 .rts 接口文件
    /// </summary>
    public class EncryptUtil
    {
        private static readonly string sKey = "CHANGEME";

        /// <summary>
        /// DES加密
        /// </summary>
        public static string MD5Encrypt(string str)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.Default.GetBytes(str);
            // DES requires exactly 8 key bytes and an 8-byte IV, so the ASCII string must be 8
            // characters long.
            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each cipher byte becomes two hex digits. The padded cipher is a whole number of
                // 8-byte blocks, so the output length is a multiple of 16 characters.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        /// <summary>
        /// DES解密；空值或不是密文时原样返回
        /// </summary>
        public static string MD5Decrypt(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str))
                {
                    return str;
                }
                str = str.Trim();
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Two hex characters make one byte. With an odd length, integer division drops the
                // last character.
                byte[] inputByteArray = new byte[str.Length / 2];
                for (int x = 0; x < str.Length / 2; x++)
                {
                    // A pair that is not hex throws FormatException, and the catch then returns
                    // the trimmed input.
                    inputByteArray[x] = (byte)Convert.ToInt32(str.Substring(x * 2, 2), 16);
                }
                des.Key = Encoding.ASCII.GetBytes(sKey);
                des.IV = Encoding.ASCII.GetBytes(sKey);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {
                // On any failure the trimmed text comes back, so a plain-text value passes through
                // unchanged apart from trimming.
                return str;
            }
        }

        /// <summary>
        /// MD5，32位大写
        /// </summary>
        public static string Md5(string input)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] inputbyte = Encoding.UTF8.GetBytes(input ?? "");
            // BitConverter yields pairs separated by dashes, such as "AB-CD". Removing the dashes
            // leaves 32 upper-case hex characters. Null input is hashed as the empty string.
            return BitConverter.ToString(md5.ComputeHash(inputbyte)).Replace("-", "");
        }
    }
}
