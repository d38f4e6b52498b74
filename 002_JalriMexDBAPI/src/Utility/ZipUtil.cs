/*
 * Uses the DotNetZip (Ionic.Zip) library to pack a folder into an archive and to unpack an archive
 * into a folder. Both methods report success as a bool and log an exception's message instead of
 * throwing it. Extraction checks each entry's resolved path against the target folder and stops at
 * the first entry that falls outside it.
 */
using Ionic.Zip;
using System;
using System.IO;
using System.Text;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 压缩工具类
    /// </summary>
    public class ZipUtil
    {
        /// <summary>
        /// 拷贝压缩文件夹
        /// </summary>
        /// <param name="From">源文件夹</param>
        /// <param name="To">压缩目标文件</param>
        /// <returns></returns>
        public static bool ExeComp(string From, string To)
        {
            try
            {
                // Entry names are encoded with GBK. The using block disposes the ZipFile whether
                // saving succeeds or throws.
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("GBK")))
                {
                    //追加源文件夹到压缩包根目录
                    zip.AddDirectory(From);
                    //保存压缩文件
                    zip.Save(To);
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Info("ZipUtil=>ExeComp=>Exception=>" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="From">指定文件</param>
        /// <param name="To">要解压到的位置</param>
        /// <param name="delSour">是否删除源文件</param>
        /// <param name="overwrite">是否覆盖</param>
        /// <returns></returns>
        public static bool ExeAllDeComp(string From, string To, bool delSour = false, bool overwrite = true)
        {
            bool result = false;
            try
            {
                if (!Directory.Exists(To))
                {
                    Directory.CreateDirectory(To);
                }

                using (ZipFile zip = ZipFile.Read(From))
                {
                    // An entry that fails the path check throws and aborts the loop. Entries
                    // extracted before it stay on disk, the source is not deleted, and false is
                    // returned.
                    foreach (ZipEntry e in zip)
                    {
                        if (!IsInsideFolder(To, e.FileName))
                        {
                            throw new IOException("Entry is outside the target directory: " + e.FileName);
                        }
                        e.Extract(To, overwrite == true ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.DoNotOverwrite);
                        // result becomes true only once an entry has been extracted, so an empty
                        // archive returns false, although delSour still deletes its source file.
                        result = true;
                    }
                }

                if (delSour)
                {
                    File.Delete(From);
                }
            }
            catch (Exception e)
            {
                result = false;
                Log.Info("ZipUtil=>ExeAllDeComp=>Exception=>" + e.Message);
            }

            return result;
        }

        private static bool IsInsideFolder(string baseDir, string entryName)
        {
            string root = Path.GetFullPath(baseDir);
            // The trailing separator stops a sibling folder such as C:\outdata from passing as
            // being inside C:\out. For example, base C:\out with entry ..\x.txt resolves to
            // C:\x.txt, which does not start with C:\out\, so the check fails.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            // Case is ignored in the comparison, so C:\OUT\a.txt counts as inside C:\out\.
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
