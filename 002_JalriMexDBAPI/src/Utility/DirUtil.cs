using System;
using System.IO;

// In namespace JalriMex.DBAPI, not .Utility: the main program's FrmMakeVideo imports
// JalriMex.DBAPI.Utility beside JalriMex.LabelBuild.Utility, whose DirUtil it uses.
namespace JalriMex.DBAPI
{
    /// <summary>
    /// 目录
    /// </summary>
    public class DirUtil
    {
        public static string CacheDir => Dir(AppDomain.CurrentDomain.BaseDirectory + "Cache\\");

        /// <summary>
        /// 接口文件（*.rts、Product.rts）
        /// </summary>
        public static string RtsDir => Dir(CacheDir + "Rts\\");

        /// <summary>
        /// 下载的临时目录，刷新后整个删除
        /// </summary>
        public static string TempDir => Dir(CacheDir + "Temp\\DBAPI\\");

        public static string DataDir => Dir(CacheDir + "Data\\");

        private static string Dir(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
    }
}
