/*
 * Builds a file-name prefix from the local time with unpadded fields, so 9:05:07 becomes "957_".
 */
using System;

namespace SyvoMex.Tools
{
    public class Horodatage
    {
        public static String getHeurodatageFilePrefix()
        {
            DateTime now = DateTime.Now;
            return string.Format("{0}{1}{2}_{3}{4}{5}_", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }
    }
}
