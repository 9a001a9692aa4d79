/*
 * Log severity levels, each a separate bit, from DEBUG up to ERROR.
 */
namespace TorvoRix
{
    public enum LOG_LEVEL
    {
        DEBUG = 0x01,
        INFO = 0x02,
        WARN = 0x04,
        ERROR = 0x08
    }
}
