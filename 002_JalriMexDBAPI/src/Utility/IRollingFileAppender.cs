/*
 * A log4net rolling file appender that, on activation, deletes the *.txt files in the log file's
 * directory that were last written more than OutDateDays days ago. A failed cleanup is swallowed,
 * so it never stops logging.
 */
using log4net.Appender;
using System;
using System.IO;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 按日期滚动的日志文件，启动时删除 OutDateDays 天前的日志
    /// </summary>
    public class IRollingFileAppender : RollingFileAppender
    {
        public int OutDateDays { get; set; }

        public override void ActivateOptions()
        {
            // Base activation runs first so that File holds the resolved log path before its
            // directory is read.
            base.ActivateOptions();
            try
            {
                var dir = Path.GetDirectoryName(File);
                // An OutDateDays of 0 or less turns cleanup off. With 7, any file untouched for
                // more than seven days is deleted.
                if (OutDateDays > 0 && Directory.Exists(dir))
                {
                    foreach (var file in new DirectoryInfo(dir).GetFiles("*.txt"))
                    {
                        if (file.LastWriteTime < DateTime.Now.AddDays(-OutDateDays))
                        {
                            file.Delete();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
