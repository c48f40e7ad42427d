/*
 * Provides helpers that test whether an object is a built-in numeric type and turn it into an int.
 */
using System;

namespace NorteVo.Model.Wirepas.Tools
{
    public class NumberConversion
    {
        public static Boolean IsNumber(object value)
        {
            return value is sbyte
                    || value is byte
                    || value is short
                    || value is ushort
                    || value is int
                    || value is uint
                    || value is long
                    || value is ulong
                    || value is float
                    || value is double
                    || value is decimal;
        }

        public static int toInt(object value)
        {
            // TryParse leaves i at 0 on failure, so text like "1.5" or anything beyond Int32 range
            // yields 0; a null value throws instead.
            Int32.TryParse(value.ToString(), out int i);
            return i;
        }

    }
}
