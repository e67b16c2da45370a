/*
 * Builds one shared log4net logger, on first use of Utility, that appends lines to log.txt in the
 * program folder.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using System;
using System.IO;

namespace Common
{
    public static class Utility
    {
        /// <summary>
        /// 日志，追加到程序目录下的 log.txt
        /// </summary>
        public static readonly ILog Log = CreateLog();

        static ILog CreateLog()
        {
            // The level is padded to five characters (INFO gets a trailing space), and an
            // exception's text follows the message line.
            var appender = new FileAppender
            {
                File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"),
                AppendToFile = true,
                Layout = new PatternLayout("%date [%thread] %-5level %message%newline%exception")
            };
            appender.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Utility).Assembly), appender);
            return LogManager.GetLogger(typeof(Utility));
        }
    }
}
