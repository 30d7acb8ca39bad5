/*
 * Thin static forwarders to LogTextHelper; Error(string) passes a null exception, so only the
 * message is logged.
 */
using System;

namespace MELNEMEX.Framework.Commons
{
    /// <summary>
    /// 日志, 写入LogTextHelper的log4net日志
    /// </summary>
    public static class LogHelper
    {
        public static void Error(string message)
        {
            LogTextHelper.Error(message, null);
        }

        public static void Error(Exception ex)
        {
            LogTextHelper.Error(ex);
        }

        public static void Debug(string message)
        {
            LogTextHelper.Debug(message);
        }
    }
}
