using System;
using System.IO;
using log4net.Appender;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// The rolling log file of Log4netConfigurator; log files older than OutDateDays are deleted
    /// when the appender starts.
    /// </summary>
    public class IRollingFileAppender : RollingFileAppender
    {
        public int OutDateDays { get; set; }

        public override void ActivateOptions()
        {
            base.ActivateOptions();
            string dir = Path.GetDirectoryName(File);
            if (OutDateDays <= 0 || !Directory.Exists(dir)) return;
            foreach (var file in new DirectoryInfo(dir).GetFiles())
            {
                try
                {
                    if (file.LastWriteTime < DateTime.Now.AddDays(-OutDateDays)) file.Delete();
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
