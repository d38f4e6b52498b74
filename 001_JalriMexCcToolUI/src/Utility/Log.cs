/*
 * Appends timestamped INFO or ERROR lines to a per-day file under DirUtil.LogDir. A shared lock
 * serialises writers, and any failure to write is swallowed, so a log call never throws.
 */
using System;
using System.IO;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// Appends lines to Cache\Logs\yyyyMMdd.log.
    /// </summary>
    public class Log
    {
        private static readonly object _lock = new object();

        public static void Info(string msg) => Write("INFO", msg);

        public static void Error(string msg) => Write("ERROR", msg);

        private static void Write(string level, string msg)
        {
            try
            {
                lock (_lock)
                {
                    // The file name is taken from the time of each call, so lines written after
                    // midnight go to a new file.
                    File.AppendAllText($"{DirUtil.LogDir}{DateTime.Now:yyyyMMdd}.log", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {msg}{Environment.NewLine}");
                }
            }
            catch
            {
            }
        }
    }
}
