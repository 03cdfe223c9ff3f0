/*
 * Wraps two log4net loggers named "LogInfo" and "LogError". Each is fetched on its first use and
 * then kept in a static field. Info and Error pass a message on only when that logger has the
 * matching level enabled.
 */
namespace Garvolor.Framework.Log
{
    public class Log4netHelper
    {
        static Log4netHelper()
        {
        }

        private static log4net.ILog _logInfo;
        private static log4net.ILog _logError;

        /// <summary>
        /// 实例化Log4net类
        /// </summary>
        public Log4netHelper() { }

        /// <summary>
        /// 信息输出
        /// </summary>
        public static void Info(object message)
        {
            // LogManager.GetLogger returns the same logger for the same name, so caching it only
            // saves the repeated lookup.
            if (_logInfo == null)
            {
                _logInfo = log4net.LogManager.GetLogger("LogInfo");
            }
            if (_logInfo.IsInfoEnabled)
            {
                _logInfo.Info(message);
            }
        }

        /// <summary>
        /// 错误输出
        /// </summary>
        public static void Error(object message)
        {
            if (_logError == null)
            {
                _logError = log4net.LogManager.GetLogger("LogError");
            }
            if (_logError.IsErrorEnabled)
            {
                _logError.Error(message);
            }
        }

    }

}
