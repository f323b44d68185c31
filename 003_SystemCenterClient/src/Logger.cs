using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;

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
