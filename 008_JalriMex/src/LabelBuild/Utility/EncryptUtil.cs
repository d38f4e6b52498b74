/*
 * Provides two-way DES string encryption with a fixed key, plus a one-way MD5 hex digest.
 * MD5Encrypt encrypts the Encoding.Default bytes of the text and writes the ciphertext as
 * uppercase hex, two characters per byte. MD5Decrypt parses that hex back into bytes, decrypts
 * with the same key and IV taken from sKey, and decodes with Encoding.Default again. Text outside
 * ASCII therefore round-trips only where both sides use the same default encoding. Md5 is separate
 * and only hashes.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.LabelBuild.Utility
{
    public class EncryptUtil
    {
        /// <summary>
        /// Supplies both the DES key and the IV as its ASCII bytes; DES needs exactly 8 key bytes,
        /// so a value of another length makes the Key setter throw.
        /// </summary>
        private static readonly string sKey = "CHANGEME";      //加密解密密码 
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.Default.GetBytes(str);
            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block, without which ms would lack the final
            // 8 bytes; a 3-byte input pads to one 8-byte block, giving 16 hex characters.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            ret.ToString();
            return ret.ToString();
        }
        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Decrypt(string str)
        {
            try
            {
                // Null or empty input comes back as is; any failure below (bad hex, wrong key, bad
                // padding) also returns the input unchanged, so a caller cannot tell plain text
                // from a failed decrypt.
                if (string.IsNullOrEmpty(str)) return str;
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Each pair of hex characters becomes one byte, so "0A1F" gives {0x0A, 0x1F}; an
                // odd trailing character is dropped by the integer division.
                byte[] inputByteArray = new byte[str.Length / 2];
                for (int x = 0; x < str.Length / 2; x++)
                {
                    int i = Convert.ToInt32(str.Substring(x * 2, 2), 16);
                    inputByteArray[x] = (byte)i;
                }
                des.Key = Encoding.ASCII.GetBytes(sKey);
                des.IV = Encoding.ASCII.GetBytes(sKey);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                StringBuilder ret = new StringBuilder();
                return Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {
                return str;
            }
        }
        /// <summary>
        /// MD5加密字符串
        /// </summary>
        /// <param name="input">源字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string Md5(string input)
        {
            // Null and empty are both hashed as the empty string, so they yield the same digest.
            if (string.IsNullOrEmpty(input))
            {
                input = "";
            }
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] data = Encoding.UTF8.GetBytes(input);
            // ComputeHash returns 16 bytes; BitConverter formats them as "XX-XX-…", and removing
            // the dashes leaves 32 uppercase hex characters.
            byte[] md = md5.ComputeHash(data);
            //格式化输出
            return BitConverter.ToString(md).Replace("-", "");
        }
    }
}
