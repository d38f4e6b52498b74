using System.Text.RegularExpressions;

namespace JalriMex.CcTool.Utility
{
    public class VerifyUtil
    {
        /// <summary>
        /// An IPv4 address of four numbers 0-255, such as 192.168.1.20.
        /// </summary>
        public static bool CheckIPValid(string ip) => Regex.IsMatch(ip ?? "", @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
    }
}
