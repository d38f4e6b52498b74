using System.IO;
using System.Text;
using log4net.Config;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// Configures log4net from the embedded XML, not from the application config file.
    /// </summary>
    public static class Log4netConfigurator
    {
        /// <summary>
        /// Makes repeated Config calls do nothing after the first.
        /// </summary>
        private static bool _configed;
        /// <summary>
        /// SYSLOG logs every level to files under cache\logs\. Composite rolling starts a new file
        /// per date (yyyy-MM-dd.txt) and when a file reaches 10MB, keeping up to 20 backups.
        /// MinimalLock opens the file only for each write, so other processes can read it. Each
        /// line holds a millisecond timestamp and the message. The files are written in gb2312, the
        /// encoding FrmLogs reads them in (the Chinese Windows code page; Mono's default is UTF-8).
        /// </summary>
        private const string CONFIG_XML = @"<?xml version='1.0' encoding='utf-8' ?>
                                    <configuration>
                                        <startup useLegacyV2RuntimeActivationPolicy='true' />
	                                    <log4net>
                                            <logger name='SYSLOG'>
                                                <level value = 'ALL' />
                                                <appender-ref ref='FileAppender' />
                                            </logger>
                                            <appender name='FileAppender' type='JalriMex.LabelBuild.Utility.IRollingFileAppender'>
                                                <param name='File' value='cache\\logs\\'/>
                                                <param name='OutDateDays' value='7'/>
                                                <param name='AppendToFile' value='true'/>
                                                <param name='MaxSizeRollBackups' value='20'/>
                                                <param name='MaximumFileSize' value='10MB'/>
                                                <param name='RollingStyle' value='Composite'/>
                                                <param name='StaticLogFileName' value='false'/>
                                                <param name='DatePattern' value='&quot;&quot;yyyy-MM-dd&quot;.txt&quot;'/>
                                                <param name='lockingModel' type='log4net.Appender.FileAppender+MinimalLock'/>
                                                <param name='Encoding' value='gb2312'/>
                                                <layout type='log4net.Layout.PatternLayout'>
                                                    <param name='ConversionPattern' value='%d{yyyy-MM-dd HH:mm:ss fff}  %m%n'/>
                                                </layout>
                                            </appender>
                                        </log4net>
                                    </configuration>";
        public static void Config()
        {
            if (!_configed)
            {
                _configed = true;
                XmlConfigurator.Configure(new MemoryStream(Encoding.UTF8.GetBytes(CONFIG_XML)));
            }
        }
    }
}
