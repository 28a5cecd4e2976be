/*
 * Gives each process run its own log file for the "InstanceFileLog" logger. The first read of
 * InstanceLog, if no path was set, points the appender named "InstanceFileAppender" at
 * Logs/Instance under the base data folder. That file is named by the current time as a Windows
 * file time. Later reads return the same logger, and calling SetInstanceLoggerPath again moves it
 * to another path.
 */
using log4net;

namespace Common
{
    public class InstanceLogger
    {
        private static ILog _instanceLog;
        public static ILog InstanceLog
        {
            get
            {
                if (_instanceLog == null)
                {
                    var logBaseDir = CommonUtils.Sbr2BaseDirectory();
                    var logfilename = System.DateTime.Now.ToFileTime().ToString();

                    SetInstanceLoggerPath($"{logBaseDir}/Logs/Instance/{logfilename}");
                }
                return _instanceLog;
            }
        }

        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        InstanceLogger()
        {
        }

        public static void SetInstanceLoggerPath(string path)
        {
            // Redirects the appender named "InstanceFileAppender" to path plus ".log". If no
            // appender has that name, the logger is still returned unchanged.
            var hierarchy = (log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository();

            foreach (var appender in hierarchy.GetAppenders())
            {
                if (appender.Name == "InstanceFileAppender")
                {
                    var fileAppender = (log4net.Appender.FileAppender)appender;
                    fileAppender.File = path + ".log";
                    fileAppender.ActivateOptions();

                    break;
                }
            }
            _instanceLog = LogManager.GetLogger("InstanceFileLog");
        }
    }
}
