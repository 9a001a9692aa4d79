namespace TorvoRix
{
    /// <summary>
    /// Hands out the shared ILog that LogManager keeps, constructing the LogManager on first use.
    /// </summary>
    public class Logger
    {
        public static ILog Instance
        {
            get
            {
                if (LogManager.GetLogger() == null)
                    new LogManager();

                return LogManager.GetLogger();
            }
        }
    }
}
