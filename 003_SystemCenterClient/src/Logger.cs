using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;

// log4net reads its settings from the program's App.config when the first logger is created.
[assembly: XmlConfigurator(Watch = false)]

namespace SystemCenter.Client
{
    public static class Logger
    {
        private static ILog _logger;

        /// <summary>
        /// Created lazily on first use; the logger is named after the Logger type itself.
        /// </summary>
        public static ILog Log
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
                }
                return _logger;
            }
        }

        
    }
}
