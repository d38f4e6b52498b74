/*
 * Translates interface text for the current language: zh_cn returns the text unchanged, zh_hk
 * converts Simplified to Traditional Chinese, and en_us looks the text up in an Excel sheet that
 * MiniExcel loads once into the static langs list. For en_us, text containing Chinese characters
 * is also recorded in multiLang.langs on a background task. Other languages, and null or empty
 * text, come back unchanged.
 */
using JalriMex.Model;
using JalriMex.Model.Enums;
using JalriMex.Utility;
using JalriMex.LabelBuild.Utility;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MultiLang = JalriMex.Model.Enums.MultiLang;

namespace JalriMex.UI
{
    public class LangUtil
    {
        // 读取多语言Excel文件返回List<Lang>
        public static List<Lang> langs;
        public static Model.MultiLang multiLang = new Model.MultiLang();

        public static string Translator(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;

            switch ((MultiLang)Lang)
            {
                case MultiLang.zh_cn: return value;
                case MultiLang.zh_hk: return ToTraditional(value);
                case MultiLang.en_us:
                    // Runs on the thread pool so the lookup below is not delayed; a key is stored
                    // only if it has a character in the range HasChinese checks, once per key,
                    // with CRLF removed and trimmed.
                    Task.Run(() => {
                        if (VerifyUtil.HasChinese(value))
                        {
                            if (!multiLang.langs.Exists(t => t.key.Replace("\r\n", "").Trim() == value.Replace("\r\n", "").Trim()))
                            {
                                multiLang.langs.Add(new Lang() { key = value.Replace("\r\n", "").Trim() });
                            }
                        }
                    });
                    return ToLanguage(value);
                default: return value;
            }
        }

        private static string ToLanguage(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;
            try
            {
                // 翻译
                // 读取本地文本
                string filepath = DirUtil.LangExcel;
                // The sheet is read on first use; while the file is missing or reading throws,
                // langs stays null and later calls try again.
                if (langs == null && File.Exists(filepath))
                {
                    // MiniExcel读取
                    langs = MiniExcel.Query<Lang>(filepath).ToList();
                }
                if (langs != null)
                {
                    // Both sides drop CRLF pairs and are trimmed, so a key Save matches the text
                    // Save followed by CRLF and spaces.
                    Lang lang = langs.FirstOrDefault(t => t.key.Replace("\r\n", "").Trim() == str.Replace("\r\n", "").Trim());
                    if (lang != null)
                    {
                        // A value of #### yields an empty string, and a null value falls back to
                        // the input.
                        if ((lang?.value ?? "") == "####")
                            return string.Empty;
                        else
                            return lang.value ?? str;
                    }
                }

                return str;
            }
            catch
            {
                // Any failure during loading or lookup returns the input untranslated.
                return str;
            }
        }

        /// <summary>
        /// The interface language: one state, the one JalriMex.LabelBuild.Utility.LangUtil keeps
        /// (read from the INI REMEMBER/LANG entry, then the app setting, then zh_cn).
        /// </summary>
        public static LabelBuild.Model.Enums.MultiLang Lang
        {
            get => LabelBuild.Utility.LangUtil.Lang;
            set => LabelBuild.Utility.LangUtil.Lang = value;
        }

        /// <summary>
        /// 简体中文转为繁体中文
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string ToTraditional(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;
            return Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter.Convert(str, Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConversionDirection.SimplifiedToTraditional);
        }


    }
}
