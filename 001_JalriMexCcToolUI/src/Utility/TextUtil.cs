/*
 * Reads and writes whole text files as UTF-8. Writes carry no byte-order mark because the encoding
 * is built with false.
 */
using System.IO;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    public class TextUtil
    {
        public static string ReadToFile(string path) => File.ReadAllText(path, Encoding.UTF8);

        public static void WriteToFile(string path, string text) => File.WriteAllText(path, text, new UTF8Encoding(false));
    }
}
