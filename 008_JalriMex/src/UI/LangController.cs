/*
 * Static helpers that handle interface translation. GetLang translates a form's controls unless
 * Simplified Chinese is active. SetLang, when English is active, runs on a background task,
 * collects keys that have no translation yet, and saves them to the language Excel file. Both log
 * exceptions instead of rethrowing them.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Cyotek.Windows.Forms;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class LangController
    {
        public static void GetLang(Form _this)
        {
            try
            {
                // Simplified Chinese needs no translation, so the control pass is skipped for it.
                if (LangUtil.Lang != MultiLang.zh_cn)
                {
                    _this.SetControlLanguageText();
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
        }

        public static void SetLang()
        {
            // Runs as fire-and-forget so the form is not blocked; failures only reach the log.
            Task.Run(() =>
            {
                try
                {
                    if (LangUtil.Lang == MultiLang.en_us)
                    {
                        var tempLangs = LangUtil.langs;
                        var multiLangs = LangUtil.multiLang.langs;

                        if (multiLangs != null)
                        {
                            // When LangUtil.langs is not null, tempLangs is that same list, so the
                            // additions go straight into the shared list. When it is null, the new
                            // list and the saved file hold only the missing keys.
                            if (tempLangs == null)
                            {
                                tempLangs = new List<Lang>();
                            }
                            bool flag = false;
                            foreach (var item in multiLangs)
                            {
                                // Keys are compared after removing CRLF pairs and trimming, so
                                // "Save\r\n " matches "Save".
                                var lang = LangUtil.langs?.FirstOrDefault(t => t.key.Replace("\r\n", "").Trim() == item.key.Replace("\r\n", "").Trim());
                                if (lang == null)
                                {
                                    flag = true;
                                    tempLangs.Add(new Lang() { key = item.key.Replace("\r\n", "").Trim(), value = "" });
                                }
                            }
                            // The file is written only when at least one key was missing.
                            if (flag)
                            {
                                var currentLangs = multiLangs.Distinct(new LangComparer()).ToList();
                                var rtnList = ReflectUtil.GetData(tempLangs);
                                MiniExcel.SaveAs(DirUtil.LangExcel, rtnList, true);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Info("Exception=>" + ex.Message);
                }
            });
        }
    }
}
