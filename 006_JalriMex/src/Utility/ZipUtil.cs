/*
 * Handles archives and compressed text. ExeComp zips a whole folder with GBK entry names.
 * ExeAllDeComp reads an archive with GB2312 names, extracts it into a folder, skips entries whose
 * path resolves outside it, and can delete the source. GZipCompressString returns a string's UTF-8
 * bytes gzip-compressed and Base64-encoded, and the two archive methods log failures and return
 * false instead of throwing.
 */
using Ionic.Zip;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace JalriMex.Utility
{
    public class ZipUtil : BaseUtil
    {
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="From"></param>
        /// <param name="To"></param>
        public static bool ExeComp(string From, string To)
        {
            try
            {
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("GBK")))
                {
                    // AddDirectory adds the folder's contents, Save writes the archive to To, and
                    // true is returned only after the save completes.
                    zip.AddDirectory(From);
                    zip.Save(To);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error("ZipUtil=>ExeComp=>Exception=>" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="From">待解压文件</param>
        /// <param name="To">解压出的文件夹</param>
        public static bool ExeAllDeComp(string From, string To, bool delSour = false, bool overwrite = true)
        {
            bool result = false;
            try
            {
                if (!Directory.Exists(To))
                    Directory.CreateDirectory(To);

                string baseDir = Path.GetFullPath(To);
                // The trailing separator keeps the prefix check below exact; without it a target
                // C:\out would accept an entry resolving to C:\output\x.
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    baseDir += Path.DirectorySeparatorChar;

                using (ZipFile zip = ZipFile.Read(From, Encoding.GetEncoding("gb2312")))
                {
                    foreach (ZipEntry e in zip)
                    {
                        string entryPath = Path.GetFullPath(Path.Combine(baseDir, e.FileName));
                        // Entries with .. segments that climb out, or with rooted paths, resolve
                        // outside baseDir and are logged and skipped.
                        if (!entryPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            Log.Error("ZipUtil=>ExeAllDeComp=>Skip entry outside target folder=>" + e.FileName);
                            continue;
                        }
                        e.Extract(To, overwrite ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.DoNotOverwrite);
                        // The result turns true once at least one entry is extracted, so an empty
                        // archive, or one whose entries were all skipped, returns false.
                        result = true;
                    }
                }
                // The source is deleted after the loop whatever the result, but not when an
                // exception was thrown earlier.
                if (delSour)
                    System.IO.File.Delete(From);
            }
            catch (Exception ex)
            {
                result = false;
                Log.Error("ZipUtil=>ExeAllDeComp=>Exception=>" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 使用 GZip 压缩算法压缩字符串
        /// </summary>
        /// <param name="rawString">待压缩的字符串</param>
        /// <returns>经 GZip 算法压缩后的字符串</returns>
        public static string GZipCompressString(string rawString)
        {
            if (string.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                // Null and empty input give an empty string rather than a compressed empty
                // payload.
                return "";
            }
            else
            {
                byte[] rawData = System.Text.Encoding.UTF8.GetBytes(rawString.ToString());
                byte[] zippedData = Compress(rawData);
                return (string)(Convert.ToBase64String(zippedData));
            }
        }
        /// <summary>
        /// GZIP压缩数据
        /// </summary>
        /// <param name="rawData">要压缩的数据</param>
        /// <returns>经过GZIP算法压缩的数据</returns>
        private static byte[] Compress(byte[] rawData)
        {
            MemoryStream ms = new MemoryStream();
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            // Closing flushes the gzip footer into ms, and leaveOpen true keeps ms usable, so
            // ToArray returns the complete stream.
            compressedzipStream.Close();
            return ms.ToArray();
        }

    }
}
