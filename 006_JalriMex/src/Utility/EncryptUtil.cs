/*
 * Offers reversible DES encryption of strings to uppercase hex and back, plus an MD5 hex digest,
 * whatever the method names say. Encrypt and decrypt take both key and IV from the ASCII bytes of
 * sKey and convert text with Encoding.Default, so decryption round-trips only text encrypted under
 * the same default code page.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.Utility
{
    /// <summary>
    /// 加密解密
    /// </summary>
    public class EncryptUtil
    {
        private static readonly string sKey = "CHANGEME";

        /// <summary>
        /// DES加密
        /// </summary>
        public static String MD5Encrypt(string str)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.Default.GetBytes(str);
            // DES needs an 8-byte key and an 8-byte IV, so sKey must stay exactly 8 ASCII
            // characters or these assignments throw.
            des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            des.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each ciphertext byte becomes two uppercase hex digits. With 8-byte blocks and
                // default padding, a 5-byte input gives 8 bytes, or 16 characters, and an 8-byte
                // input gives 16 bytes.
                ret.AppendFormat("{0:X2}", b);
            }
            ret.ToString();
            return ret.ToString();
        }

        /// <summary>
        /// DES解密
        /// </summary>
        public static String MD5Decrypt(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str))
                {
                    // Null or empty input is returned as it is.
                    return str;
                }
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Reads the input as hex pairs and ignores an odd trailing character. A non-hex
                // pair or bad padding lands in the catch, which returns the input unchanged, so a
                // value that was never encrypted comes back as it was.
                byte[] inputByteArray = new byte[str.Length / 2];
                for (int x = 0; x < str.Length / 2; x++)
                {
                    int i = (Convert.ToInt32(str.Substring(x * 2, 2), 16));
                    inputByteArray[x] = (byte)i;
                }
                des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
                des.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                StringBuilder ret = new StringBuilder();
                return System.Text.Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {
                return str;
            }
        }

        public static string Md5(string input)
        {
            // Null and empty inputs both hash the empty string; the digest comes back as 32
            // uppercase hex characters once the BitConverter dashes are removed.
            if (string.IsNullOrEmpty(input))
                input = "";
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] inputbyte = UTF8Encoding.UTF8.GetBytes(input);
            return BitConverter.ToString(md5.ComputeHash(inputbyte)).Replace("-", "");
        }
    }
}
