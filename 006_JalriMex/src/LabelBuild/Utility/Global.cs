/*
 * Process-wide settings: unit names, default fonts and colors, screen sizes, service base
 * addresses and signing keys. Fields without readonly are plain static fields, so a change made
 * anywhere is seen everywhere.
 */
using JalriMex.LabelBuild.Model;
using System;
using JalriMex.LabelBuild.Model.Enums;
using System.Windows.Forms;
using System.Drawing;

namespace JalriMex.LabelBuild.Utility
{
    public static class Global
    {
        /// <summary>
        /// The units are one comma-separated string, with case variants listed as separate entries,
        /// e.g. both kg and KG.
        /// </summary>
        public static readonly string WeightUnit = "kg,千克,公斤,g,500g,斤,KG,500G,G";
        public static string DefaultFontName = "微软雅黑";
        public static float DefaultFontSize = 12f;
        /// <summary>
        /// FromHtml expands three-digit shorthand by doubling each digit, so #333 becomes RGB(51,
        /// 51, 51).
        /// </summary>
        public static Color DefaultForeColor = System.Drawing.ColorTranslator.FromHtml("#333");
        public static Color SelectBackColor = System.Drawing.Color.GhostWhite;

        /// <summary>
        /// The height comes from the working area, which excludes the taskbar, while the width uses
        /// the full primary-screen bounds. Both are read once, when Global is first used, and later
        /// display changes are not picked up.
        /// </summary>
        public static int ScreenHeight = SystemInformation.WorkingArea.Height;
        public static int ScreenWidth = Screen.PrimaryScreen.Bounds.Width;

        public static readonly string Remember = "Remember";
        public static readonly string Update = "Update";
        public static readonly Color ColorSelect = Color.FromArgb(101, 133, 243);
        public static readonly Color ColorDefault = Color.FromArgb(49, 50, 71);

        public static bool LeftMenu = false;
        public static bool IsDll = false;
        public static object TempData = null;

        public static string FontList = "Myanmar Text,Aa厚底黑,Anton,Bebas,Bold,DOUYU Font,Impact,Jellee,荆南波波黑,宋体,新宋体,黑体,楷体,仿宋,微软雅黑,幼圆,SimSun-ExtB,Segoe UI,Arial,Arial Black,Calibri,Candara,Comic Sans MS,Consolas,Constantia,Corbel,Courier New,Franklin Gothic Medium,Gabriola,Georgia,Impact,Lucida Console,Marlett,Microsoft Sans Serif,MingLiU,Segoe Print,Segoe Script,Small Fonts,Sylfaen,Symbol,Tahoma,Times New Roman,Trebuchet MS,Verdana";//全局字体

        public static readonly string UrlLBL = "http://main-api.example";
        public static readonly string UrlESL = "http://shelf-tags.example";
        public static readonly string UrlPOP = "http://promo-posters.example";
        /// <summary>
        /// SignKey is readonly, while the shelf-tag and poster keys below can be reassigned at run
        /// time.
        /// </summary>
        public static readonly string SignKey = "<SIGN_KEY>";//签名密钥
        public static string SignKeyESL = "<SIGN_KEY_SHELF_TAGS>";//ESL签名密钥
        public static string SignKeyPOP = "<SIGN_KEY_POSTERS>";//POP签名密钥
        public static string CxUseflId = "2306076100000048";
        public static string ProductKey = "tool";

        /// <summary>
        /// 货币符号
        /// </summary>
        public static string CurrencySymbol = "¥";

        public static readonly string UrlLang = "http://translations.example";//多语言官网测试
    }
}
