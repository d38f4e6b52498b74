/*
 * Defines the fixed settings a label builder draws on: barcode kinds, font codes, size
 * multipliers, error-correction levels, on/off switches, mirror and rotation, direction, code
 * pages, barcode alignment and density. The static classes hold string constants, so their members
 * are already text and can be compared or joined as strings. The enums hold integers, which a
 * caller must cast or format itself. No state is shared and no call order applies, since
 * everything here is constant.
 */
namespace JalriMex.LabelBuild
{
    /// <summary>
    /// 條碼種類
    /// </summary>
    static class BARCODETYPE
    {
        /// <summary>
        /// Values are short string codes rather than the member names. Variants reuse a base code
        /// plus a suffix such as "C", "M", "S", "+2" or "+5".
        /// </summary>
        public const string CODE128 = "128";
        public const string CODE128M = "128M";
        public const string EAN128 = "EAN128";
        public const string ITF25 = "25";
        public const string ITF25C = "25C";
        public const string CODE39 = "39";
        public const string CODE39C = "39C";
        public const string CODE39S = "39S";
        public const string CODE93 = "93";
        public const string EAN13 = "EAN13";
        public const string EAN13_2 = "EAN13+2";
        public const string EAN13_5 = "EAN13+5";
        public const string EAN8 = "EAN8";
        public const string EAN8_2 = "EAN8+2";
        public const string EAN8_5 = "EAN8+5";
        public const string CODABAR = "CODA";
        public const string POST = "POST";
        public const string UPCA = "UPCA";
        public const string UPCA_2 = "UPCA+2";
        public const string UPCA_5 = "UPCA+5";
        /// <summary>
        /// The UPCE members use the code "UPCE13", not "UPCE", so match on the value and not on the
        /// member name.
        /// </summary>
        public const string UPCE = "UPCE13";
        public const string UPCE_2 = "UPCE13+2";
        public const string UPCE_5 = "UPCE13+5";
        public const string CPOST = "CPOST";
        public const string MSI = "MSI";
        public const string MSIC = "MSIC";
        public const string PLESSEY = "PLESSEY";
        public const string ITF14 = "ITF14";
        public const string EAN14 = "EAN14";
    }
    /// <summary>
    /// 字型
    /// </summary>
    static class FONTTYPE
    {
        /// <summary>
        /// Font codes "1" to "10" are strings, so compare them as text. The last three entries use
        /// codes of other forms.
        /// </summary>
        public const string FONT_1 = "1";
        public const string FONT_2 = "2";
        public const string FONT_3 = "3";
        public const string FONT_4 = "4";
        public const string FONT_5 = "5";
        public const string FONT_6 = "6";
        public const string FONT_7 = "7";
        public const string FONT_8 = "8";
        public const string FONT_9 = "9";
        public const string FONT_10 = "10";
        public const string SIMPLIFIED_CHINESE = "TSS24.BF2";
        public const string TRADITIONAL_CHINESE = "TST24.BF2";
        public const string KOREAN = "K";
    }
    /// <summary>
    /// 字型大小
    /// </summary>
    public enum FONTMUL
    {
        /// <summary>
        /// Each value equals its multiplier, so (int)FONTMUL.MUL_3 is 3. The range is 1 to 10, with
        /// no zero member.
        /// </summary>
        MUL_1 = 1,
        MUL_2 = 2,
        MUL_3 = 3,
        MUL_4 = 4,
        MUL_5 = 5,
        MUL_6 = 6,
        MUL_7 = 7,
        MUL_8 = 8,
        MUL_9 = 9,
        MUL_10 = 10
    }
    /// <summary>
    /// 糾錯等級
    /// </summary>
    static class EEC
    {
        /// <summary>
        /// The four single-letter error-correction levels, from L (lowest) to H (highest).
        /// </summary>
        public const string LEVEL_L = "L";
        public const string LEVEL_M = "M";
        public const string LEVEL_Q = "Q";
        public const string LEVEL_H = "H";
    }
    /// <summary>
    /// 選項
    /// </summary>
    public enum ENABLE
    {
        /// <summary>
        /// OFF and ON are 0 and 1, so casting to int gives the flag digit directly.
        /// </summary>
        OFF = 0,
        ON = 1
    }
    /// <summary>
    /// 選項
    /// </summary>
    public enum DISABLE
    {
        /// <summary>
        /// Same 0/1 values as ENABLE; EANBEL is the 1 value.
        /// </summary>
        DISABLE = 0,
        EANBEL = 1
    }
    /// <summary>
    /// 選項
    /// </summary>
    public enum READABEL
    {
        /// <summary>
        /// Keeps the 0/1 pair and adds 2 for CENTER and 3 for RIGHT.
        /// </summary>
        DISABLE = 0,
        EANBEL = 1,
        CENTER = 2,
        RIGHT = 3
    }
    /// <summary>
    /// 選項
    /// </summary>
    public enum FOOT
    {
        /// <summary>
        /// F2 is 0 and F5 is 1, so the integer is an index, not the number in the name.
        /// </summary>
        F2 = 0,
        F5 = 1
    }
    /// <summary>
    /// 選項
    /// </summary>
    public enum MIRROR
    {
        NORMAL = 0,
        MIRROR = 1
    }
    /// <summary>
    /// 選項
    /// </summary>
    public enum ROTATION
    {
        /// <summary>
        /// Each value is the angle in degrees, so (int)ROTATION.ROTATION_90 is 90. Only these four
        /// angles are declared.
        /// </summary>
        ROTATION_0 = 0,
        ROTATION_90 = 90,
        ROTATION_180 = 180,
        ROTATION_270 = 270
    }
    /// <summary>
    /// 方向
    /// </summary>
    enum DIRECTION
    {
        FORWARD = 0,
        BACKWARD = 1
    }
    /// <summary>
    /// 字碼頁
    /// </summary>
    enum CODEPAGE
    {
        /// <summary>
        /// Values are the code page numbers themselves, so (int)CODEPAGE.WPC1252 is 1252.
        /// </summary>
        PC437 = 437,
        PC850 = 850,  // Latin I
        PC852 = 852,  // Latin II (East Europe)
        PC860 = 860,  // MS-DOS Portuguese
        PC863 = 863,  // MS-DOS Canadian French
        PC865 = 865,  // MS-DOS Nordic
        WPC1250 = 1250,  // Windows CP (East Europe)
        WPC1252 = 1252,  // Latin I
        WPC1253 = 1253,  // Greek
        WPC1254 = 1254,  // Turkish
    }
    /// <summary>
    /// 條碼對位
    /// </summary>
    public enum BARCODE_ALIGN
    {
        /// <summary>
        /// NONE is 0 and LEFT to RIGHT are 1 to 3, so CENTER and RIGHT share READABEL's numbers 2
        /// and 3.
        /// </summary>
        NONE = 0,
        LEFT = 1,
        CENTER = 2,
        RIGHT = 3
    }
    /// <summary>
    /// 圖形區密度
    /// </summary>
    enum DENSITY
    {
        /// <summary>
        /// Sixteen levels, 0 to 15, where each value equals its numeric suffix.
        /// </summary>
        DNESITY0 = 0,
        DNESITY1 = 1,
        DNESITY2 = 2,
        DNESITY3 = 3,
        DNESITY4 = 4,
        DNESITY5 = 5,
        DNESITY6 = 6,
        DNESITY7 = 7,
        DNESITY8 = 8,
        DNESITY9 = 9,
        DNESITY10 = 10,
        DNESITY11 = 11,
        DNESITY12 = 12,
        DNESITY13 = 13,
        DNESITY14 = 14,
        DNESITY15 = 15
    }
}
