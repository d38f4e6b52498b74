/*
 * Gives the program one log4net logger named "SYSLOG", configured from an XML string kept in this
 * file. The static constructor of Log gets the logger and then applies the configuration, so the
 * first call to Info, Debug or Error sets up logging before anything is written. The XML sends
 * every level to a custom rolling file appender under Cache\Logs.
 */
using System.IO;
using System.Text;
using log4net;
using log4net.Config;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 日志操作类
    /// </summary>
    public static class Log
	{
        static Log()
        {
            // log4net looks loggers up by name, so the logger fetched here, before configuration,
            // still uses the appender configured on the next line.
            if (_ILOG == null)
            {
                _ILOG = LogManager.GetLogger("SYSLOG");
            }
            Log4netConfigurator.Config();
        }


        /// <summary>
        /// The private setter means only the static constructor assigns it.
        /// </summary>
        public static ILog _ILOG { get; private set; }

        /// <summary>
        ///     Info(object message)
        /// </summary>      
        /// <param name="message"></param>
        public static void Info(object message)
        {
            _ILOG.Info(message);
        }

        /// <summary>
        ///     Debug(object message)
        /// </summary>      
        /// <param name="message"></param>
        public static void Debug(object message)
        {
            _ILOG.Debug(message);
        }

        /// <summary>
        ///     Error(object message)
        /// </summary>      
        /// <param name="message"></param>
        public static void Error(object message)
        {
            _ILOG.Error(message);
        }
    }

    /// <summary>
    /// Log4netConfigurator
    /// </summary>
    internal static class Log4netConfigurator
    {
        /// <summary>
        /// Set before configuring, so repeated calls to Config do nothing.
        /// </summary>
        private static bool _configed;
        /// <summary>
        /// Level ALL lets Debug messages through as well as Info and Error. Composite rolling
        /// starts a new file both for each date and when a file reaches 10 MB, keeping up to 100
        /// backups. Each line is a timestamp with milliseconds followed by the message.
        /// </summary>
        private const string CONFIG_XML = @"<?xml version='1.0' encoding='utf-8' ?>
                                    <configuration>
	                                    <log4net>
                                            <logger name='SYSLOG'>
                                                <level value = 'ALL' />
                                                <appender-ref ref='FileAppender' />
                                            </logger>
                                            <appender name='FileAppender' type='JalriMex.DBAPI.Utility.IRollingFileAppender'>
                                                <param name='File' value='Cache\\Logs\\'/>
                                                <param name='OutDateDays' value='15'/>
                                                <param name='AppendToFile' value='true'/>
                                                <param name='MaxSizeRollBackups' value='100'/>
                                                <param name='MaximumFileSize' value='10MB'/>
                                                <param name='RollingStyle' value='Composite'/>
                                                <param name='StaticLogFileName' value='false'/>
                                                <param name='DatePattern' value='&quot;&quot;yyyy-MM-dd&quot;.txt&quot;' />    
                                                <param name='lockingModel' type='log4net.Appender.FileAppender+MinimalLock' />           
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
                var binaryRep = Encoding.UTF8.GetBytes(CONFIG_XML);

                // XmlConfigurator is given the XML as a UTF-8 stream, because it reads its
                // configuration from a stream or file rather than from a string.
                var stream = new MemoryStream(binaryRep);

                //读取log4的配置信息
                XmlConfigurator.Configure(stream);
            }
        }
    }
}
