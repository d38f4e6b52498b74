/*
 * Compresses strings to Base64 text and back. Text is UTF-8 encoded, GZip-compressed and then
 * Base64 encoded, and decompression reverses these steps in the opposite order. Null or empty
 * input returns an empty string in both directions, so null does not survive a round trip.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace JalriMex.LabelBuild.Utility
{
    public class GZipUtil
    {
        /// <summary>
        ///  压缩
        /// </summary>
        /// <param name="rawString"></param>
        /// <returns></returns>
        public static string GZipCompressString(string rawString)
        {
            if (string.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return "";
            }
            else
            {
                byte[] rowData = System.Text.Encoding.UTF8.GetBytes(rawString.ToString());
                byte[] zippedData = Compress(rowData);
                return (string)(Convert.ToBase64String(zippedData));
            }
        }
        private static byte[] Compress(byte[] rawData)
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so that Close flushes the final compressed block and the GZip
            // trailer into ms without closing it; ToArray is read only after Close for that
            // reason.
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            compressedzipStream.Close();
            return ms.ToArray();
        }
        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="zippedString"></param>
        /// <returns></returns>
        public static string GZipDecompressString(string zippedString)
        {
            if (string.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return "";
            }
            else
            {
                // Input that is not valid Base64 throws FormatException, and data that is not GZip
                // throws from Decompress; neither is caught here.
                byte[] zippedData = Convert.FromBase64String(zippedString.ToString());
                return (string)(System.Text.Encoding.UTF8.GetString(Decompress(zippedData)));
            }
        }
        /// <summary>
        /// Works on raw GZip bytes; GZipDecompressString calls it after Base64 decoding.
        /// </summary>
        public static byte[] Decompress(byte[] zippedData)
        {
            MemoryStream ms = new MemoryStream(zippedData);
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress);
            MemoryStream outBuffer = new MemoryStream();
            byte[] block = new byte[1024];
            while (true)
            {
                // Read may return fewer than 1024 bytes, so only bytesRead bytes are copied on
                // each pass; a return of 0 marks the end of the data.
                int bytesRead = compressedzipStream.Read(block, 0, block.Length);
                if (bytesRead <= 0)
                    break;
                else
                    outBuffer.Write(block, 0, bytesRead);
            }
            compressedzipStream.Close();
            return outBuffer.ToArray();
        }
    }
}
