using log4net;

namespace laserPTZ
{
    public class LogHelper
    {
        private static readonly ILog loginfo = InitLog();

        private static ILog InitLog()
        {
            log4net.Config.XmlConfigurator.Configure();
            return LogManager.GetLogger("loginfo");
        }

        public static void WriteLog(string info)
        {
            loginfo.Info(info);
        }
    }
}
