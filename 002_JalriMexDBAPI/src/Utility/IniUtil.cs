/*
 * Reads and writes string settings in the [PRODUCT] section of Cache\Setting.ini under the
 * application base directory, through the Windows profile-string API; keys are upper-cased, so the
 * caller's casing does not matter.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace JalriMex.DBAPI.Utility
{
    public class IniUtil
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,string def, StringBuilder retVal, int size, string filePath);

        //原函数与入参的对应关系；
        //section：是[xxxx]类似structNode；
        //key：等号左边的值，类似于hashmap的key；
        //val：等号右边的值，类似于hashmap的value；
        //filePath：文件的路径名；
        //返回值：是实际操作的字符总数量，用来判断是否操作成功；

        /// <summary>
        /// 写入INI配置参数
        /// </summary>
        /// <param name="Key">参数名称</param>
        /// <param name="Value">参数值</param>
        public static void SetValue(string Key, string Value)
        {
            // An empty value is passed as null, which the Windows API takes as a request to delete
            // the key; otherwise carriage returns are removed.
            if (!string.IsNullOrEmpty(Value)) //避免出现空格
            {
                Value = Value.Replace("\r", "");
            }
            else
            {
                Value = null;
            }
            WritePrivateProfileString("PRODUCT",
                Key.ToUpper(), 
                Value, 
                AppDomain.CurrentDomain.BaseDirectory + "Cache\\Setting.ini");
        }
        public static string GetValue(string Key)
        {
            // Values longer than 499 characters are cut short to fit this 500-character buffer; a
            // missing key or file yields an empty string.
            StringBuilder temp = new StringBuilder(500);
            long i = GetPrivateProfileString("PRODUCT", 
                Key.ToUpper(), 
                string.Empty, 
                temp, 
                500, 
                AppDomain.CurrentDomain.BaseDirectory + "Cache\\Setting.ini");
            return temp.ToString();
        }
    }
}
