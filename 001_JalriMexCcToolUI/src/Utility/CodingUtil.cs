/*
 * Converts between strings and bytes as UTF-8; GetBytes adds no byte-order mark.
 */
using System.Text;

namespace JalriMex.CcTool.Utility
{
    public class CodingUtil
    {
        public static string BytesToString(byte[] bytes) => Encoding.UTF8.GetString(bytes);

        public static byte[] StringToBytes(string text) => Encoding.UTF8.GetBytes(text);
    }
}
