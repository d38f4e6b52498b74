/*
 * MD5Encrypt and MD5Decrypt form a reversible pair. They use DES with the fixed sKey as both key
 * and IV, and carry the ciphertext as uppercase hex text. Md5 is a one-way UTF-8 hash returned as
 * 32 uppercase hex characters.
 */
using System;
using System.Linq;
using System.Text;

namespace JalriMex.LabelBuild.Utility
{
    /// 加密解密DES, 哈希MD5
    public class EncryptUtil
    {
        private static readonly string sKey = "KEY_8CHR";/// 密钥必须是8位

        /// DES 加密
        /// 字符
        public static string MD5Encrypt(string str)
        {
            var desCryptoServiceProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
            byte[] bytes = Encoding.Default.GetBytes(str);//get gb2312 is required
            // DES requires an 8-byte key and an 8-byte IV, so sKey's ASCII bytes serve as both.
            desCryptoServiceProvider.Key = Encoding.ASCII.GetBytes(sKey);
            desCryptoServiceProvider.IV = Encoding.ASCII.GetBytes(sKey);
            var memoryStream = new System.IO.MemoryStream();
            var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, desCryptoServiceProvider.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cryptoStream.Write(bytes, 0, bytes.Length);
            // FlushFinalBlock writes the padded last block. The padding makes the ciphertext a
            // multiple of 8 bytes, e.g. 5 input bytes become 8 ciphertext bytes, which become 16
            // hex characters.
            cryptoStream.FlushFinalBlock();
            var stringBuilder = new StringBuilder();
            var array = memoryStream.ToArray();
            foreach (var num in array)
            {
                // X2 renders each byte as two uppercase hex digits, e.g. 10 becomes "0A".
                stringBuilder.AppendFormat("{0:X2}", num);
            }
            var bitStr = stringBuilder.ToString();
            return bitStr;
        }

        /// DES 解密
        /// 字符
        public static string MD5Decrypt(string str)
        {
            try
            {
                // Null or empty input is returned unchanged without attempting decryption.
                if (string.IsNullOrEmpty(str))
                    return str;
                var desCryptoServiceProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
                // Each pair of hex digits becomes one byte. With an odd-length string the final
                // character is ignored.
                var buffer = new byte[str.Length / 2];
                for (var i = 0; i < str.Length / 2; i++)
                {
                    var num = Convert.ToInt32(str.Substring(i * 2, 2), 16);
                    buffer[i] = (byte)num;
                }
                desCryptoServiceProvider.Key = Encoding.ASCII.GetBytes(sKey);
                desCryptoServiceProvider.IV = Encoding.ASCII.GetBytes(sKey);
                var memoryStream = new System.IO.MemoryStream();
                var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, desCryptoServiceProvider.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(buffer, 0, buffer.Length);
                cryptoStream.FlushFinalBlock();
                var stringBuilder = new StringBuilder();
                return Encoding.Default.GetString(memoryStream.ToArray());
            }
            catch
            {
                // Any failure, such as bad hex or wrong padding, returns the input unchanged.
                // Callers therefore cannot tell undecryptable text apart from a successful result.
                return str;
            }
        }

        //MD5
        public static string Md5(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                // Null is hashed as the empty string, so Md5(null) equals Md5("").
                input = "";
            }
            var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            var bytes = Encoding.UTF8.GetBytes(input);
            var hash = md5.ComputeHash(bytes);
            var sb = BitConverter.ToString(hash);
            // BitConverter produces text like "0A-1B-…", and removing the dashes leaves 32 hex
            // characters.
            return sb.Replace("-", "");            
        }
    }
}
