/*
 * Supplies the shared "CommonFileLog" logger. The static constructor first points the log4net
 * appender named "RollingFileAppender", if present, at Logs/Common/sbr.log under the base data
 * folder from CommonUtils.Sbr2BaseDirectory. Log reruns that setup only if _log is still null.
 */
using log4net;

namespace Common
{
    public static class Logger
    {
        private static ILog _log;

        public static ILog Log
        {
            get
            {
                if (_log == null)
                {
                    InitLogger();    
                }
                return _log;
            }
        }

        static Logger()
        {
            InitLogger();
        }

        private static void InitLogger()
        {
            var logBaseDir = CommonUtils.Sbr2BaseDirectory();
            var hierarchy = (log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository();
            foreach (var appender in hierarchy.GetAppenders())
            {                
                if (appender.Name == "RollingFileAppender")
                {
                    var fileAppender = (log4net.Appender.FileAppender)appender;
                    fileAppender.File = logBaseDir + "/Logs/Common/sbr.log";
                    fileAppender.ActivateOptions();

                    break;
                }
            }         
            
            _log = LogManager.GetLogger("CommonFileLog");

            
        }

        public static void FlushBuffers()
        {
        }
    }
}
