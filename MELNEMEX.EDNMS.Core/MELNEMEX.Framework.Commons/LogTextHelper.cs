/*
 * Wraps one log4net logger named EDNMS. The static constructor runs XmlConfigurator before it
 * fetches the logger, so the configuration is loaded once, before the first log call.
 */
using System;
using log4net;
using log4net.Config;

namespace MELNEMEX.Framework.Commons
{
    /// <summary>
    /// 文本日志(log4net, 配置在App.config的log4net节)
    /// </summary>
    public static class LogTextHelper
    {
        private static readonly ILog log;

        static LogTextHelper()
        {
            XmlConfigurator.Configure();
            log = LogManager.GetLogger("EDNMS");
        }

        public static void Info(string message)
        {
            log.Info(message);
        }

        public static void Debug(string message)
        {
            log.Debug(message);
        }

        public static void Error(Exception ex)
        {
            // The exception's message becomes the log message, and the exception is attached for
            // its stack trace.
            log.Error(ex.Message, ex);
        }

        public static void Error(string message, Exception ex)
        {
            log.Error(message, ex);
        }
    }
}
