// Stand-in for Microsoft's ChineseConverter (Visual Studio International Pack), which no registry serves:
// the simplified/traditional conversion that LangUtil calls, handed on to OpenCC (Debian's libopencc1.1).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter
{
    public enum ChineseConversionDirection
    {
        SimplifiedToTraditional,
        TraditionalToSimplified,
    }

    public static class ChineseConverter
    {
        private const string Lib = "libopencc.so.1.1";
        [DllImport(Lib)] private static extern IntPtr opencc_open(string configFileName);
        [DllImport(Lib)] private static extern IntPtr opencc_convert_utf8(IntPtr opencc, byte[] input, UIntPtr length);
        [DllImport(Lib)] private static extern void opencc_convert_utf8_free(IntPtr str);

        public static string Convert(string text, ChineseConversionDirection direction)
        {
            if (string.IsNullOrEmpty(text)) return text;
            IntPtr od = opencc_open(direction == ChineseConversionDirection.SimplifiedToTraditional ? "s2t.json" : "t2s.json");
            if (od == new IntPtr(-1)) throw new InvalidOperationException("OpenCC could not be opened");
            byte[] input = Encoding.UTF8.GetBytes(text);
            IntPtr result = opencc_convert_utf8(od, input, (UIntPtr)input.Length);
            try
            {
                int n = 0;
                while (Marshal.ReadByte(result, n) != 0) n++;
                byte[] output = new byte[n];
                Marshal.Copy(result, output, 0, n);
                return Encoding.UTF8.GetString(output);
            }
            finally
            {
                opencc_convert_utf8_free(result);
            }
        }
    }
}
