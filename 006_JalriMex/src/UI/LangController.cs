/*
 * Loads translation pairs into a process-wide table and queues background saves of language data
 * when forms close. Init runs once per process, merging a one-time init workbook and then the main
 * language workbook into ConcurrentUtil.LangsExist. Load translates a form unless LangUtil.Lang is
 * zh_cn. FormClosing adds a task that saves under a one-slot semaphore so workbook writes never
 * overlap, and WaitSaves blocks until every queued task has finished.
 */
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using MiniExcelLibs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    class LangController : BaseUtil
    {
        // ReSharper disable InconsistentNaming
        private static bool _init = false;
        // ReSharper restore InconsistentNaming
        private static readonly SemaphoreSlim _fileLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Keeps every queued save task so WaitSaves can wait on them.
        /// </summary>
        private static readonly ConcurrentBag<Task> _pendingSaves = new ConcurrentBag<Task>();

        public static void Load(Form _this)
        {
            // 第一次识别翻译
            Init();

            if (LangUtil.Lang != MultiLang.zh_cn)
            {
                System.Windows.Forms.LangUtils.GetLang(_this, GetLangStr);
            }
        }

        private static void Init()
        {
            // The flag is set before any reading, so an exception while loading still leaves Init
            // marked done and it is not retried.
            if (_init) return;
            _init = true;
            var langsExist = System.Windows.Forms.ConcurrentUtil.LangsExist;
            var landInit = DirUtil.LangInit;
            if (File.Exists(landInit))
            {
                using (var fs = File.OpenRead(landInit))
                {
                    var rows = fs.Query();
                    foreach (var row in rows)
                    {
                        // TryAdd keeps the first value for a key, so init-file rows win over
                        // workbook rows with the same key.
                        langsExist.TryAdd(row.A, row.B);
                    }
                }
                try
                {
                    // 删除文件
                    File.Delete(landInit);
                }
                catch { }
            }
            var langExcel = DirUtil.LangExcel;
            if (File.Exists(langExcel))
            {
                using (var fs = File.OpenRead(langExcel))
                {
                    var rows = fs.Query();
                    foreach (var row in rows)
                    {
                        langsExist.TryAdd(row.A, row.B);
                    }
                }
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        public static void FormClosing(object sender, FormClosingEventArgs e)
        {
            _pendingSaves.Add(Task.Run(async () =>
            {
                await _fileLock.WaitAsync();
                try
                {
                    var dic = await LangUtils.SetLang(GetLangStr);
                    // Saves only when the first dictionary in the result has entries; a null
                    // result skips the save.
                    if (dic != null && dic[0].Count > 0)
                    {
                        Log.Info("JalriMex.LocalSvcTool=>Update Language.xlsx");
                        FilesUtil.SaveLangExcel(dic);
                    }
                }
                finally
                {
                    // Released in finally so a throwing save does not block later saves.
                    _fileLock.Release();
                }
            }));
        }

        /// <summary>
        /// Waits for the saves still running; called before the process is killed.
        /// </summary>
        public static void WaitSaves()
        {
            // Exceptions from failed saves are swallowed so waiting never throws.
            try { Task.WaitAll(_pendingSaves.ToArray()); }
            catch (AggregateException) { }
        }
    }
}
