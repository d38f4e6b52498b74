/*
 * Translates UI text for the current language. Lang is resolved lazily from the INI Remember
 * section, falling back to the Lang app setting and then zh_cn, and is cached in _Lang. For en_us,
 * Translator records each new Chinese string in multiLang.langs on a background task. It then
 * looks the text up in langs, which is loaded from the Excel file at DirUtil.LangExcel on first
 * use.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using MiniExcelLibs;
using Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter;
using Newtonsoft.Json;

namespace JalriMex.LabelBuild.Utility
{
    public class LangUtil : BaseUtil
    {
        /// <summary>
        /// Translation table, loaded on the first lookup and then kept; it stays null while the
        /// Excel file is missing, so each call tries the load again.
        /// </summary>
        public static List<Lang> langs = null;
        /// <summary>
        /// 多语言
        /// </summary>
        public static MultiLang multiLang = new MultiLang();
        /// <summary>
        /// 0 stands for not yet resolved; a failed parse also leaves 0, so the getter reads the INI
        /// again on the next access.
        /// </summary>
        private static Model.Enums.MultiLang _Lang = 0;
        /// <summary>
        /// 翻译器
        /// </summary>
        /// <param name="value">要翻译的文本</param>
        /// <returns></returns>
        public static string Translator(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            switch (Lang)
            {
                case Model.Enums.MultiLang.zh_cn:
                    return value;
                case Model.Enums.MultiLang.en_us:
                    // Collection runs on a thread-pool task and does not delay the return; keys
                    // are compared with CRLF removed and spaces trimmed, so "Name\r\n " and "Name"
                    // count as one entry.
                    Task.Run(() =>
                    {
                        if (VerifyUtil.HasChinese(value) && !multiLang.langs.Exists(t => t.key.Replace("\r\n", "").Trim() == value.Replace("\r\n", "").Trim()))
                        {
                            multiLang.langs.Add(new Lang { key = value.Replace("\r\n", "").Trim() });
                        }
                    });
                    return ToLanguage(value);
            }
            // Languages other than zh_cn and en_us return the text unchanged.
            return value;
        }
        /// <summary>
        /// 查找译文
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string ToLanguage(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            try
            {
                if (langs == null)
                {
                    string path = DirUtil.LangExcel;
                    if (File.Exists(path))
                    {
                        using (var stream = File.OpenRead(path))
                        {
                            // MiniExcel reads the sheet from cell A1 and maps its rows to Lang by
                            // header names.
                            langs = stream.Query<Lang>(null, ExcelType.UNKNOWN, "A1").ToList();
                        }
                    }
                }
                if (langs != null)
                {
                    // The match ignores CRLF pairs and surrounding spaces on both sides; when keys
                    // repeat, the first matching row wins.
                    var item = langs.FirstOrDefault(t => t.key.Replace("\r\n", "").Trim() == str.Replace("\r\n", "").Trim());
                    if (item != null)
                    {
                        // The marker "####" maps the text to an empty string.
                        if (item.value == "####")
                        {
                            return string.Empty;
                        }

                        string prefix = "";
                        // Leading spaces of the source are kept: Split on ' ' gives one empty
                        // entry per leading space, so "  Save" yields the prefix "  " placed
                        // before the translation; trailing spaces are not restored.
                        if (str.StartsWith(" "))
                        {
                            string[] strs = str.Split(' ');
                            foreach (var s in strs)
                            {
                                if (s == "")
                                {
                                    prefix += " ";
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        // An empty translation falls back to the original text, which keeps its
                        // own spacing.
                        str = string.IsNullOrEmpty(item.value) ? str : prefix + item.value;
                        return str;
                    }
                }
                return str;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                return str;
            }
        }
        /// <summary>
        /// 转繁体
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string ToTraditional(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            // Maps simplified characters to traditional forms with the imported ChineseConverter;
            // null or empty input is returned unchanged above.
            return ChineseConverter.Convert(str, ChineseConversionDirection.SimplifiedToTraditional);
        }
        /// <summary>
        /// 语言
        /// </summary>
        public static Model.Enums.MultiLang Lang
        {
            get
            {
                if (_Lang == 0)
                {
                    // The first read fixes the language. A missing INI value is filled from the
                    // Lang app setting, or zh_cn if that is absent, and written back so later runs
                    // read it from the INI.
                    string lang = ini.GetValue(Global.Remember, "LANG");
                    if (string.IsNullOrEmpty(lang))
                    {
                        lang = ConfigurationManager.AppSettings["Lang"] ?? "zh_cn";
                        ini.SetValue(Global.Remember, "LANG", lang);
                    }
                    // TryParse matches enum names, so the stored text must be in the form zh_cn or
                    // en_us; it also accepts numeric strings.
                    Enum.TryParse<Model.Enums.MultiLang>(lang, out _Lang);
                }
                return _Lang;
            }
            set
            {
                // Setting the value does not write to the INI, so the change lasts only for this
                // process.
                _Lang = value;
            }
        }
    }
}
