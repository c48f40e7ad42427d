/*
 * Converts between hexadecimal and binary digit strings and takes the two's complement of a bit
 * string, so a hex value can be negated as text. Failures in the hex parse are rethrown as
 * SyvoMexException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SyvoMex.Error;

namespace SyvoMex.Tools.Number
{
    public class ConvertBinary
    {
        /// <summary>
        /// Parses the hex as a 32-bit integer and prints it in base 2 with no leading zeros, so
        /// "0A" gives "1010".
        /// </summary>
        public static string HexaStringToBinaryString(String hexastring)
        {
            try
            {
                return Convert.ToString(Convert.ToInt32(hexastring, 16), 2);
            }  
            catch(Exception ex)
            {
                throw new SyvoMexException(ex);
            }

        }

       
        /// <summary>
        /// Left-pads the bits to whole bytes, then emits two uppercase hex digits per byte, so
        /// "101" becomes "00000101" and then "05". Null or empty input is returned unchanged.
        /// </summary>
        public static string BinaryStringToHexString(String binary)
        {

            if (string.IsNullOrEmpty(binary))
                return binary;

            StringBuilder result = new StringBuilder(binary.Length / 8 + 1);

            int mod4Len = binary.Length % 8;
            if (mod4Len != 0)
            {
                // pad to length multiple of 8
                binary = binary.PadLeft(((binary.Length / 8) + 1) * 8, '0');
            }

            for (int i = 0; i < binary.Length; i += 8)
            {
                String eightBits = binary.Substring(i, 8);
                result.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
            }

            return result.ToString();
        }

        /// <summary>
        /// Keeps the rightmost '1' and the zeros after it, and flips every bit to its left, editing
        /// the given builder in place. "1010" gives "0110". An all-zero string gets a "1" prefixed,
        /// so "000" gives "1000".
        /// </summary>
        public static String findBinaryStringTwoscomplement(StringBuilder str)
        {
            int n = str.Length;

            // Traverse the string to get first  
            // '1' from the last of string 
            int i;
            for (i = n - 1; i >= 0; i--)
                if (str[i] == '1')
                    break;

            // If there exists no '1' concat 1  
            // at the starting of string 
            if (i == -1)
                return "1" + str;

            // Continue traversal after the  
            // position of first '1' 
            for (int k = i - 1; k >= 0; k--)
            {
                //Just flip the values 
                if (str[k] == '1')
                    str.Remove(k, 1).Insert(k, "0");

                else
                    str.Remove(k, 1).Insert(k, "1");
            }

            // return the modified string 
            return str.ToString();
        }

        public static String findHexaStringTwosComplement(String hexaValue)
        {
            return findBinaryStringTwoscomplement(new StringBuilder(HexaStringToBinaryString(hexaValue)));
        }
    }
}
