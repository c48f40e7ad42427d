/*
 * Holds one log entry (time, level, origin, message and stack trace) and renders it as
 * tab-separated text. An entry is built from plain text, from an exception, or by copying another
 * entry. The exception constructor calls itself for each inner exception, which forms a chain of
 * nested entries. getLine then writes that chain out beneath the parent line.
 */
using System;
using System.Text;

namespace SyvoMex.Log
{
    public class LogItem
    {
        /// <summary>
        /// Set only by the exception constructor or by a copy. Each link holds one level of inner
        /// exception, so the chain is as deep as the exception's InnerException chain.
        /// </summary>
        LogItem innerExceptionItem = null;

        /// <summary>
        /// Taken when the entry is created; the copy constructor overwrites it, so a copy keeps the
        /// original's time.
        /// </summary>
        DateTime logdate = DateTime.Now;

        EnuLogLevel level = EnuLogLevel.Info;
        EnuLogOrigin origin = EnuLogOrigin.Software;

        String message = String.Empty;
        String stacktrace = string.Empty;

        public LogItem(string value)
        {
            message = value;
        }

        public LogItem(string value, EnuLogLevel level)
        {
            message = value;
            this.level = level;
        }

        public LogItem(string value, EnuLogLevel level, EnuLogOrigin origin)
        {
            message = value;
            this.level = level;
            this.origin = origin;
        }

        /// <summary>
        /// The level becomes Exception and the origin stays at its Software default. StackTrace can
        /// be null for an exception that was never thrown, which is why getLine tests
        /// IsNullOrEmpty.
        /// </summary>
        public LogItem(Exception ex)
        {
            level = EnuLogLevel.Exception;
            message = ex.Message;
            stacktrace = ex.StackTrace;

            if(ex.InnerException != null)
            {
                innerExceptionItem = new LogItem(ex.InnerException);
            }
        }

        public LogItem(LogItem item)
        {
            level = item.level;
            origin = item.origin;
            message = item.message;
            stacktrace = item.stacktrace;
            logdate = item.logdate;

            // The inner chain is shared by reference, not rebuilt; entries expose no setters for
            // it.
            innerExceptionItem = item.innerExceptionItem;
        }

        public EnuLogLevel Level { get => level; }
        public EnuLogOrigin Origin { get => origin; }
        public string Message { get => message; }
        public string Stacktrace { get => stacktrace; }
        public DateTime Logdate { get => logdate; }

        public string getLine()
        {
            StringBuilder sb = new StringBuilder();

            // Date, level and message are each followed by a tab, for example "<date>\tInfo\tDisk
            // full\t". The date uses the current culture's default format.
            sb.Append(String.Format("{0}\t{1}\t{2}\t", logdate, level, message));

            if (!string.IsNullOrEmpty(stacktrace))
                sb.Append(Environment.NewLine + "\t" + stacktrace);

            if (innerExceptionItem != null)
            {
                // Recursion: each nested level adds a new line that starts with a tab, followed by
                // that level's own line and any deeper levels.
                sb.Append(Environment.NewLine + "\t" + innerExceptionItem.getLine());
            }

            return sb.ToString();

        }
    }
}
