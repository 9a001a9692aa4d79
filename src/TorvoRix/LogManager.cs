/*
 * Keeps one shared ILog in a static field, which is null until a LogManager is constructed and is
 * replaced on each construction.
 */
using System.IO;

namespace TorvoRix
{
    public class LogManager
    {
        private static ILog _logger = null;
        public LogManager()
        {
            _logger = new ILog();
            _logger.Create();
        }

        public static ILog GetLogger()
        {
            return _logger;
        }
    }
}
