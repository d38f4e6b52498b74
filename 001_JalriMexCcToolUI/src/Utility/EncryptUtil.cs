using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// Despite the names, MD5Encrypt and MD5Decrypt are a reversible DES cipher (hex text), the one
    /// the settings store passwords with.
    /// </summary>
    public static class EncryptUtil
    {
        private static readonly byte[] sKey = Encoding.ASCII.GetBytes("CHANGEME");

        public static string MD5Encrypt(this string str)
        {
            using var des = new DESCryptoServiceProvider { Key = sKey, IV = sKey };
            var input = Encoding.UTF8.GetBytes(str ?? "");
            var bytes = des.CreateEncryptor().TransformFinalBlock(input, 0, input.Length);
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// Text that is not such a cipher comes back unchanged.
        /// </summary>
        public static string MD5Decrypt(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str))
                {
                    return str;
                }
                var input = new byte[str.Length / 2];
                for (int i = 0; i < input.Length; i++)
                {
                    input[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                }
                using var des = new DESCryptoServiceProvider { Key = sKey, IV = sKey };
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(input, 0, input.Length));
            }
            catch
            {
                return str;
            }
        }
    }
}
