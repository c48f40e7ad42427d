using System;

namespace SyvoMex.Log
{
    /// <summary>
    /// Log levels as flags, so a mask selects several levels; the parts name the same level
    /// in several ways, and each name of a level has that level's value.
    /// </summary>
    [Flags]
    public enum EnuLogLevel
    {
        Debug = 0x01,
        Info = 0x02,
        Warning = 0x04,
        Error = 0x08,
        Critical = 0x10,
        Exception = 0x20,
        All = Debug | Info | Warning | Error | Critical | Exception,

        DEBUG = Debug, LOG_DEBUG = Debug, LOG_LEVEL_DEBUG = Debug, eDEBUG = Debug,
        INFO = Info, LOG_LEVEL_INFO = Info,
        WARN = Warning, LOG_WARNING = Warning, LOG_LEVEL_WARNING = Warning,
        ERROR = Error, LOG_ERROR = Error, LOG_LEVEL_ERROR = Error, eERROR = Error,
        LOG_LEVEL_CRITICAL = Critical
    }

    public enum EnuLogOrigin
    {
        Software,
        Hardware,
        User
    }

    public delegate void NewLogItemAddedEventHandler(object sender, LogItem item);
}
