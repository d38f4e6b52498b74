using System.Text;

namespace JalriMex.PinYin
{
    /// <summary>
    /// 拼音首字母 (助记码): the GB2312 level-1 hanzi are ordered by pinyin, so the code of a hanzi
    /// tells its first letter. Other characters pass unchanged; level-2 hanzi are dropped.
    /// </summary>
    public static class WordsHelper
    {
        private static readonly int[] Starts = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC,
            0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        private const string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        public static string GetFirstPinyin(this string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c < 0x80) { sb.Append(char.ToUpper(c)); continue; }
                byte[] b = gb2312.GetBytes(c.ToString());
                int code = b.Length == 2 ? b[0] << 8 | b[1] : 0;
                for (int i = Letters.Length - 1; i >= 0; i--)
                {
                    if (code >= Starts[i] && code < Starts[i + 1]) { sb.Append(Letters[i]); break; }
                }
            }
            return sb.ToString();
        }
    }
}
