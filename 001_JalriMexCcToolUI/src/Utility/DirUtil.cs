using System;
using System.IO;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// Folders and files of the tool, under the program's folder (AppDomain.BaseDirectory followed
    /// by the name, as DBAPI finds the shared Setting.ini). Each folder is created when it is first
    /// asked for.
    /// </summary>
    public class DirUtil
    {
        private static string Dir(string parent, string name)
        {
            string path = parent + name + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(path);
            return path;
        }

        public static string BaseDir => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Setting.ini, shared with DBAPI, and the scale list.</summary>
        public static string CacheDir => Dir(BaseDir, "Cache");

        public static string DataDir => Dir(CacheDir, "Data");

        public static string LogDir => Dir(CacheDir, "Logs");

        /// <summary>The scale list (JSON of Ts_IpAddress) that FrmSend edits.</summary>
        public static string IPConfig => CacheDir + "ipconfig.json";

        /// <summary>The local shelf-label service (JalriMex.EslService.exe and its files).</summary>
        public static string SvcDir => Dir(BaseDir, "EslService");

        public static string SvcCacheDir => Dir(SvcDir, "cache");

        /// <summary>The folder of the 顶尖 scale's native sending tool and its aclassdk_log.</summary>
        public static string DJDir => Dir(BaseDir, "DJ");
    }
}
