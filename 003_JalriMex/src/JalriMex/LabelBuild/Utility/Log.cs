/*
 * Static front for the SYSLOG log4net logger. The static constructor fetches the logger and
 * applies the in-code configuration once, before the first message is written.
 */
using System;
using log4net;

namespace JalriMex.LabelBuild.Utility
{
    public static class Log
    {
        static Log()
        {
            if (_ILOG == null)
            {
                _ILOG = LogManager.GetLogger("SYSLOG");
            }
            Log4netConfigurator.Config();
        }
        public static ILog _ILOG { get; private set; }
        public static void Info(Object message)
        {
            _ILOG.Info(message);
        }
        public static void Debug(Object message)
        {
            _ILOG.Debug(message);
        }
        public static void Error(Object message)
        {
            _ILOG.Error(message);
        }
        /// <summary>
        /// The message with the place (class or method) it comes from.
        /// </summary>
        public static void Error(Object message, string source)
        {
            // Prefixes the source in brackets, so message "failed" from "Save" becomes "[Save]
            // failed".
            _ILOG.Error($"[{source}] {message}");
        }
    }
}
