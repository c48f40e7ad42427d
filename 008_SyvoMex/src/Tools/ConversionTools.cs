using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

using SyvoMex.Error;
using SyvoMex.Log;

namespace SyvoMex.Tools
{
    public class ConversionTools
    {
        //------------------------------------------------------------------------------
        /// <summary>
        /// Convert an Hexa string into a byte array : reverse
        /// </summary>
        /// <param name="ToByteArray">Hexa string</param>
        /// <returns>the array of byte</returns>
        public static byte[] ToByteArray(String ToByteArray)
        {
            byte[] ba = null;
            try
            {
                // Two hex characters per byte, so "0A1F" gives {0x0A, 0x1F}. With an odd length
                // the last Substring throws, and that error is rethrown as SyvoMexException.
                ba = new byte[ToByteArray.Length / 2];
                for (int i = 0; i < ToByteArray.Length; i += 2)
                {
                    ba[i / 2] = Convert.ToByte(ToByteArray.Substring(i, 2), 16);
                }
            }
            catch (Exception ex)
            {
                throw new SyvoMexException(ex);
            }
            return ba;
        }



        //------------------------------------------------------------------------------
        /// <summary>
        /// Convert a byte array to a Hexa string
        /// </summary>
        /// <param name="ba"></param>
        /// <returns></returns>
        public static String ByteArrayToString(byte[] ba)
        {
            // Lower-case, two digits per byte, so {0x0A, 0xFF} gives "0aff". A null array throws.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }


        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the Long value from an Object
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Int64 getLong(Object value)
        {
            // Only these integral types are converted. Any other value, including null, float and
            // string, gives 0. A UInt64 above Int64.MaxValue fails TryParse and also gives 0.
            if (value is Byte || value is Int16 || value is Int32 || value is Int64 ||
                value is UInt16 || value is UInt32 || value is UInt64)
            {
                Int64 returnValue = 0;
                if (Int64.TryParse(value.ToString(), out returnValue))
                {
                    return returnValue;
                }
                return 0;
            }
            return 0;
        }


        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the Double value from an Object
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Double getDouble(Object value)
        {
            Double returnValue = 0;
            // Parsing uses the current culture, and text that cannot be parsed yields 0. A null
            // value throws at ToString.
            if (Double.TryParse(value.ToString(), out returnValue))
            {
                return returnValue;
            }
            return 0;
        }



        //------------------------------------------------------------------------------
        /// <summary>
        /// Convert an hexadécimal string to ascii string
        /// </summary>
        /// <param name="hexString">Hexa String</param>
        /// <returns>the string in ascii</returns>
        public static String ConvertHex(String hexString)
        {
            try
            {
                // Each pair of hex digits becomes one char, so "414243" gives "ABC". Any error,
                // including an odd length, returns an empty string rather than a partial result.
                string ascii = string.Empty;
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    String hs = hexString.Substring(i, 2);
                    UInt32 decval = global::System.Convert.ToUInt32(hs, 16);
                    char character = global::System.Convert.ToChar(decval);
                    ascii += character;
                }
                return ascii;
            }
            catch 
            {
               return string.Empty; 
            }
        }

        public static byte[] getInterger8ToByteArray(byte value)
        {
            // The byte is widened to 16 bits and put in big-endian order, so b[1] holds the
            // original byte on either endianness.
            byte[] b = BitConverter.GetBytes((Int16)value);

            if (BitConverter.IsLittleEndian)
                Array.Reverse(b);
            return new byte[] { b[1] };
        }

        public static byte[] getInterger16ToByteArray(Int16 value, bool ForceNoLittleIndian = false)
        {
            // Big-endian unless ForceNoLittleIndian is true, in which case the host order is kept.
            // On a little-endian host, 0x1234 gives {0x12, 0x34} by default.
            byte[] b = BitConverter.GetBytes(value);

            if (BitConverter.IsLittleEndian && ForceNoLittleIndian==false)
                Array.Reverse(b);

            return b;
        }

        public static byte[] getInterger32ToByteArray(Int32 value, bool ForceNoLittleIndian = false)
        {
            // Same rule as the 16-bit version: on a little-endian host, 0x01020304 gives {01, 02,
            // 03, 04} by default.
            byte[] b = BitConverter.GetBytes(value);

            if (BitConverter.IsLittleEndian && ForceNoLittleIndian == false)
                Array.Reverse(b);

            return b;
        }

    
    }
}
