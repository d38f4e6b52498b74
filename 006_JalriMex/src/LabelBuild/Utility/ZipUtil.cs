/*
 * Archives a folder into a zip and extracts a zip into a folder with Ionic.Zip, using Chinese code
 * pages for entry names. It also compresses strings to Base64 GZip text and back. The archive
 * methods log exceptions and return false instead of throwing, while the string methods let
 * exceptions through. GZipCompressString and GZipDecompressString are inverses: UTF-8 bytes, GZip,
 * then Base64, and the reverse.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using ZipFile = Ionic.Zip.ZipFile;

namespace JalriMex.LabelBuild.Utility
{
    public class ZipUtil:BaseUtil
    {
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="From"></param>
        /// <param name="To"></param>
        /// <param name="delSour"></param>
        /// <returns></returns>
        public static bool ExeComp(string From,string To, bool delSour = false)
        {
            try
            {
                // Entry names are encoded as GBK so Chinese file names are kept in the archive.
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("GBK")))
                {
                    zip.AddDirectory(From);
                    zip.Save(To);
                    // The source folder is removed only after Save succeeds; if that deletion
                    // fails, the archive exists but false is returned.
                    if (delSour)
                    {
                        Directory.Delete(From, true);
                    } 
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message ?? "");
                return false;
            }
        }

        /// <summary>
        /// 全部解压
        /// </summary>
        /// <param name="From"></param>
        /// <param name="To"></param>
        /// <param name="delSour"></param>
        /// <param name="overwrite"></param>
        /// <returns></returns>
        public static bool ExeAllDeComp(string From,string To,bool delSour=false,bool overwrite = true)
        {
            bool iseff = false;
            try
            {
                if (!Directory.Exists(To))
                {
                    Directory.CreateDirectory(To);
                }
                // iseff turns true on the first extracted entry, so an empty archive returns false
                // even though no error occurred.
                using (ZipFile zip = ZipFile.Read(From, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") }))
                {
                    foreach (ZipEntry entry in zip)
                    {
                        // With overwrite false, files already in the target are left as they are
                        // and their entries are skipped.
                        entry.Extract(To, overwrite?ExtractExistingFileAction.OverwriteSilently:ExtractExistingFileAction.DoNotOverwrite);
                        iseff = true;
                    }
                }
                if (delSour)
                {
                    // The zip is deleted once extraction finishes, also for an empty archive; an
                    // exception before this keeps it and returns false.
                    File.Delete(From);
                }

            }
            catch (Exception ex)
            {
                iseff = false;
                Log.Error(ex.Message ?? "");
            }
            return iseff;
        }

        /// <summary>
        /// 压缩字符串
        /// </summary>
        /// <param name="rawString"></param>
        /// <returns></returns>
        public static string GZipCompressString(string rawString)
        {
            // Null and empty input give an empty string rather than compressed output.
            if (string.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return "";
            }
            else
            {
                byte[] rawData = System.Text.Encoding.UTF8.GetBytes(rawString.ToString());
                byte[] zippedData = Compress(rawData);
                return Convert.ToBase64String(zippedData);
            }
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        private static byte[] Compress(byte[] rawData)
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so the MemoryStream survives Close, which has to come before
            // ToArray so the final GZip block and footer are flushed.
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            compressedzipStream.Close();
            return ms.ToArray();
        }

        /// <summary>
        /// 解压字符串
        /// </summary>
        /// <param name="compressedString"></param>
        /// <returns></returns>
        public static string GZipDecompressString(string compressedString)
        {
            // Input must be Base64 of GZip data as GZipCompressString produces; invalid Base64
            // throws FormatException and null throws ArgumentNullException.
            byte[] compressedData = Convert.FromBase64String(compressedString);
            using (MemoryStream ms = new MemoryStream(compressedData))
            {
                using (GZipStream zipStream = new GZipStream(ms, CompressionMode.Decompress))
                {
                    using (MemoryStream msOutput = new MemoryStream())
                    {
                        zipStream.CopyTo(msOutput);
                        return System.Text.Encoding.UTF8.GetString(msOutput.ToArray());
                    }
                }
            }
        }
    }
}
