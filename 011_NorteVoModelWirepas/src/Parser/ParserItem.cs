/*
 * Describes one named, sized block of a byte record and decodes a byte slice into result according
 * to dataType. Callers set the name, size and type, then call ParseFromBytes with the block's
 * bytes and read result, whose boxed type depends on dataType and on the slice length.
 */
using System;

namespace NorteVo.Model.Wirepas.Parser
{
    public class ParserItem
    {
        public string blockName { get; set; }
        public int blockSize { get; set; }
        public Type dataType { get; set; }

        /// <summary>
        /// Stays null until ParseFromBytes handles an Int32 or byte[] block; for any other data
        /// type it keeps its previous value even though the call returns true.
        /// </summary>
        public object result { get; set; }
        public ParserItem(string name, int size, Type t)
        {
            blockName = name;
            blockSize = size;
            dataType = t;
        }

        public ParserItem() { }

        /// <summary>
        /// Returns false only for a null array; blockSize is never compared with b.Length.
        /// </summary>
        public bool ParseFromBytes(byte[] b)
        {
            if (b == null)
            {
                return false;
            }
            if (dataType == typeof(Int32))
            {
                if (b.Length>4)
                {
                    // For an Int32 block longer than 4 bytes, result holds a long, not an int; 5 to 7
                    // bytes fill the low end of a zeroed 8-byte buffer.
                    byte[] lArray = new byte[Math.Max(b.Length, 8)];
                    Buffer.BlockCopy(b, 0, lArray, 0, b.Length);
                    result =  BitConverter.ToInt64(lArray, 0);
                }
                else if (b.Length == 4)
                {
                    result = BitConverter.ToInt32(b, 0);
                }
                else if (b.Length <4 && b.Length >= 2)
                {
                    // Two or three bytes are zero-padded to four, so on a little-endian machine
                    // {0x01, 0x02} becomes 513.
                    byte[] bArray = new byte[4];
                    Buffer.BlockCopy(b, 0, bArray, 0, b.Length);
                    result = BitConverter.ToInt32(bArray, 0);
                }
                else if (1 == b.Length)
                {
                    // A single byte is stored as a byte, not an int, so callers unboxing result
                    // must expect that type.
                    result = b[0];
                }
                else
                {
                    result = BitConverter.ToInt16(b, 0);
                }
            }
            else if (dataType == typeof(byte[]))
            {
                // Copies the input, so later changes to the caller's array do not alter result.
                byte[] bytes = new byte[b.Length];
                Buffer.BlockCopy(b, 0, bytes, 0, b.Length);
                result = bytes;
            }

            return true;
        }
    }
}
