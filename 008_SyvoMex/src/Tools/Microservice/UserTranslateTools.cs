using System;
using System.Globalization;

namespace SyvoMex.Tools.Microservice
{
    /// <summary>
    /// Dates as the services send them in strings: round-trip ISO 8601, culture-independent.
    /// </summary>
    public static class UserTranslateTools
    {
        public static string getStringDate(DateTime date)
        {
            return date.ToString("o", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An empty or unreadable text gives DateTime.MinValue.
        /// </summary>
        public static DateTime getDate(string date)
        {
            DateTime result;
            if (DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out result))
                return result;
            return DateTime.MinValue;
        }
    }
}
