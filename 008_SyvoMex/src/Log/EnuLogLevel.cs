using System;

namespace SyvoMex.Log
{
    /// <summary>
    /// Log levels as flags, so a mask selects several levels.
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
        All = Debug | Info | Warning | Error | Critical | Exception
    }

    public enum EnuLogOrigin
    {
        Software,
        Hardware,
        User
    }

    public delegate void NewLogItemAddedEventHandler(object sender, LogItem item);
}
