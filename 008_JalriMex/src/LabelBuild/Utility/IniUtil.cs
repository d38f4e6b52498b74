/*
 * Reads and writes key/value pairs in an INI file through the Windows profile-string API, using
 * Setting.ini in the cache directory when no path is given.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace JalriMex.LabelBuild.Utility
{
    public class IniUtil
    {
        private string _fileName = "";
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        public IniUtil(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                // Plain concatenation, so DirUtil.CacheDir must end with a directory separator.
                fileName = DirUtil.CacheDir + "Setting.ini";
            }
            _fileName = fileName;
        }
        /// <summary>
        /// 设置ini
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void SetValue(string Section, string Key, string Value)
        {
            // Section and key are lowercased on write but not on read; the Windows profile
            // functions match section and key names without regard to case, so GetValue still
            // finds them.
            WritePrivateProfileString(Section.ToLower(), Key.ToLower(), Value, _fileName);
        }
        /// <summary>
        /// 读取ini
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetValue(string Section, string Key)
        {
            if (File.Exists(_fileName))
            {
                StringBuilder temp = new StringBuilder(500);
                // Values longer than 499 characters are cut to fit the 500-character buffer; a
                // missing section, key or file gives the empty string.
                GetPrivateProfileString(Section, Key, string.Empty, temp, 500, _fileName);
                return temp.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
