/*
 * Converts strings to Base64 text of GZip-compressed UTF-8 bytes and back again. Compress and
 * Decompress handle the byte-array stage on each side.
 */
using System;
using System.IO.Compression;
using System.Text;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// GZip压缩解压字符串工具类
    /// </summary>
    public class GZipUtil
    {
        /// <summary>
        /// GZip压缩字符串
        /// </summary>
        /// <param name="rawString">需要压缩的字符串</param>
        /// <returns>GZip压缩以后的字符串</returns>
        public static String GZipCompressString(String rawString)
        {
            // Null and empty both become "", and decompressing "" gives "". An empty string
            // therefore never goes through GZip.
            if (String.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return "";
            }
            else
            {
                byte[] rawData = System.Text.Encoding.UTF8.GetBytes(rawString.ToString());
                byte[] zippedData = Compress(rawData);
                return (String)(Convert.ToBase64String(zippedData));
            }
        }

        /// <summary>
        /// GZip压缩
        /// </summary>
        /// <param name="rawData">需要压缩的byte[]</param>
        /// <returns>GZiIp压缩结果byte[]</returns>
        static byte[] Compress(byte[] rawData)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // The leaveOpen flag keeps ms open after Close. Close must run before ToArray, because
            // Close writes the final compressed block and the GZip trailer.
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            compressedzipStream.Close();
            return ms.ToArray();
        }

        /// <summary>
        /// GZip解压
        /// </summary>
        /// <param name="zippedString">需要解压的字符串</param>
        /// <returns>解压后的结果</returns>
        public static String GZipDecompressString(String zippedString)
        {
            if (String.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return "";
            }
            else
            {
                // Input that is not valid Base64 throws FormatException, and the exception is not
                // caught here.
                byte[] zippedData = System.Convert.FromBase64String(zippedString.ToString());
                return (String)(System.Text.Encoding.UTF8.GetString(Decompress(zippedData)));
            }
        }

        /// <summary>
        /// GZip解压
        /// </summary>
        /// <param name="zippedData">需要解压的byte[]</param>
        /// <returns>解压后的结果</returns>
        public static byte[] Decompress(byte[] zippedData)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream(zippedData);
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress);
            System.IO.MemoryStream outBuffer = new System.IO.MemoryStream();
            byte[] block = new byte[1024];
            while (true)
            {
                // Reads in 1024-byte blocks until Read returns 0. For example, 2500 output bytes
                // arrive as 1024, 1024 and 452, followed by 0.
                int bytesRead = compressedzipStream.Read(block, 0, block.Length);
                if (bytesRead <= 0)
                    break;
                else
                    outBuffer.Write(block, 0, bytesRead);
            }
            // Closing the GZip stream also closes ms, because this stream was not opened with
            // leaveOpen.
            compressedzipStream.Close();
            return outBuffer.ToArray();
        }
    }
}
