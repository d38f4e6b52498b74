using System;
using System.IO;
using System.IO.Compression;

namespace JalriMex.CcTool.Utility
{
    public class ZipUtil
    {
        /// <summary>
        /// Unpacks every entry of the zip into dir, replacing existing files when overwrite is set,
        /// and deletes the zip afterwards when delete is set. False when the zip cannot be read.
        /// </summary>
        public static bool ExeAllDeComp(string zipPath, string dir, bool overwrite, bool delete)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(zipPath))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        string path = Path.Combine(dir, entry.FullName);
                        if (entry.FullName.EndsWith("/"))
                        {
                            Directory.CreateDirectory(path);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        if (overwrite || !File.Exists(path))
                        {
                            entry.ExtractToFile(path, true);
                        }
                    }
                }
                if (delete)
                {
                    File.Delete(zipPath);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"ExeAllDeComp=>{ex.Message}");
                return false;
            }
        }
    }
}
