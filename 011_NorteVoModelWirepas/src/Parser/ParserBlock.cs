/*
 * Groups the ordered parser items of one payload layout under a name and totals their byte sizes,
 * leaving out the sensor type and sensor length header items.
 */
using System.Collections.Generic;

namespace NorteVo.Model.Wirepas.Parser
{
    public class ParserBlock
    {
        public List<ParserItem> Items { get; set; } = new List<ParserItem>();
        public string parserName = string.Empty;

        public uint GetDataLength()
        {
            uint length = 0;

            foreach (var item in Items)
                if (!item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_TYPE) &&
                    !item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_LENGTH))
                    length += (uint)item.blockSize;

            return length;
        }
    }
}
