/*
 * Reads and writes one INI file through the Win32 profile-string functions, defaulting to
 * Setting.ini in the cache directory when no path is given.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JalriMex.Utility
{
    /// <summary>
    /// Ini
    /// </summary>
    public class IniUtil
    {
        #region 声明读写INI文件的API函数

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        #endregion

        private readonly string INIPATH;

        public IniUtil(string INIPath)
        {
            if (string.IsNullOrEmpty(INIPath))
            {
                INIPath = DirUtil.CacheDir + "Setting.ini";
            }
            INIPATH = INIPath;
        }

        /// <summary>
        /// Leaves INIPATH null, so GetValue returns empty because File.Exists(null) is false.
        /// </summary>
        public IniUtil()
        {
        }

        #region 读写INI文件

        /// <summary>
        /// 写入INI
        /// </summary>
        /// <param name="Section">项目名称(如 [TypeName] )</param>
        /// <param name="Key">键</param>
        /// <param name="Value">值</param>
        public void SetValue(string Section, string Key, string Value)
        {
            // Section and key are upper-cased on write but not on read; the Win32 lookup ignores
            // case, so reads still find them.
            WritePrivateProfileString(Section.ToUpper(), Key.ToUpper(), Value, INIPATH);
        }
        /// <summary>
        /// 读取INI
        /// </summary>
        /// <param name="Section">项目名称(如 [TypeName] )</param>
        /// <param name="Key">键</param>
        public string GetValue(string Section, string Key)
        {
            if (System.IO.File.Exists(INIPATH))
            {
                // Values longer than 499 characters are cut off, since the 500-character buffer
                // includes the terminator.
                StringBuilder sb = new StringBuilder(500); // 用来存放ini文件中读取的信息
                GetPrivateProfileString(Section, Key, string.Empty, sb, 500, INIPATH);
                return sb.ToString(); // 返回读取结果
            }
            else
            {
                // A missing file reads as empty, the same as a missing key.
                return string.Empty;
            }
        }
        #endregion
    }
}
