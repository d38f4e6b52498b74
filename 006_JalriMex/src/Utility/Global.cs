/*
 * Holds process-wide settable state, such as login details and the industry flag, along with UI
 * defaults, signing keys and service domains that other classes read.
 */
using Newtonsoft.Json;
using System.Drawing;

namespace JalriMex.Utility
{
    /// <summary>
    /// 全局变量操作封装
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// 登录信息
        /// </summary>
        public static string LoginInfo { get; set; }
        /// <summary>
        /// 主用户ID
        /// </summary>
        public static string IdMasterUser { get; set; }
        /// <summary>
        /// 总门店
        /// </summary>
        public static bool MasterShop { get; set; }
        /// <summary>
        /// 行业
        /// </summary>
        public static int FlagIndustry { get; set; }
        /// <summary>
        /// 免登录
        /// </summary>
        public static bool LoginFree { get; set; }
        /// <summary>
        /// 临时数据
        /// </summary>
        public static object TempData { get; set; }

        public static string DefaultFontName = "微软雅黑";
        public static float DefaultFontSize = 14;
        public static Color DefaultForeColor = ColorTranslator.FromHtml("#333");
        public static Color SelectBackColor = Color.GhostWhite;
        /// <summary>
        /// Height is the working area, which leaves out taskbars, while width is the primary
        /// screen's full bounds. Both are read once when the class initializes, so later display
        /// changes are not seen.
        /// </summary>
        public static int ScreenHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height;
        public static int ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

        public static string SignKeyEsl = "YOUR_ESL_SIGN_KEY";

        public static readonly string SignKey = "YOUR_SIGN_KEY";
        /// <summary>
        /// A single comma-separated string that callers split themselves; upper- and lower-case
        /// forms such as kg and KG are listed as separate entries.
        /// </summary>
        public static readonly string WeightUnit = "kg,千克,公斤,g,500g,斤,KG,500G,G";


        public static readonly string DomainESL = "http://shelf.example";
        public static readonly string DomainYUNPOS = "http://retail.example";
    }

}
