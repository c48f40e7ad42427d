/*
 * Turns a byte payload into a list of location entries, each a node address and an RSSI value. The
 * byte constructor fetches the location layout from ParserFactory and calls Parse. Parse slices
 * the payload item by item from a running offset, lets each ParserItem decode its slice, and
 * copies numeric results into a new WirepasLocationDataItem for each record.
 */
using System;
using System.Collections.Generic;
using NorteVo.Model.Wirepas.Parser;
using NorteVo.Model.Wirepas.Payload.DataItems;
using NorteVo.Model.Wirepas.Tools;

namespace NorteVo.Model.Wirepas.Payload
{
    public class WirepasLocation
    {
        /// <summary>
        /// The getter returns the live list, so callers can change its contents after construction.
        /// </summary>
        public List<WirepasLocationDataItem> LocationResults { get; } = new List<WirepasLocationDataItem>();

        private ParserBlock Parser { get; set; }

        //
        // CONSTRUCTOR(S)
        //
        public WirepasLocation() { }

        public WirepasLocation(byte[] payload)
        {
            Parser = ParserFactory.getInstance().getLocationData();
            // A payload that cannot be decoded fails the construction, so no partial location
            // reaches the caller.
            if (!Parse(payload))
                throw new ArgumentException("Parsing location data failed");
        }

        private Boolean Parse(byte[] _ba)
        {
            try
            {
                if (_ba == null) return false;

                var offset = 0;

                // Integer division sets the record count, so a 10-byte payload gives two passes;
                // the offset keeps running across records rather than restarting at each one.
                for (var i = 0; i < _ba.Length / 4; i++)
                {
                    // Reset fields
                    uint node_address = 0;
                    ushort rssi = 0;

                    // The same ParserItem objects serve every record, so each result is
                    // overwritten by the next record's ParseFromBytes; values are copied out
                    // before that happens.
                    foreach (var item in Parser.Items)
                    {
                        var data = new byte[item.blockSize];
                        Buffer.BlockCopy(_ba, offset, data, 0, item.blockSize);
                        item.ParseFromBytes(data);
                        // The offset advances for every item, numeric or not, so each record
                        // consumes the layout's full size.
                        offset += item.blockSize;

                        // Node Address
                        if (item.result != null &&
                            item.blockName.Equals(ParserFactory.KEY_LOCATION_NODE_ADDRESS))
                            if (NumberConversion.IsNumber(item.result))
                                node_address = (uint)NumberConversion.toInt(item.result);

                        // RSSI
                        if (item.result != null && item.blockName.Equals(ParserFactory.KEY_LOCATION_RSSI))
                            if (NumberConversion.IsNumber(item.result))
                                rssi = (ushort)NumberConversion.toInt(item.result);
                    }

                    // Create a new location DataItem and add it to result
                    var dataItem = new WirepasLocationDataItem();

                    dataItem.node_address = node_address;
                    dataItem.rssi = rssi;

                    LocationResults.Add(dataItem);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure is reported on the console and returned; the constructor then throws.
                Console.WriteLine("Parsing location data failed: " + ex.Message);
                return false;
            }
        }
    }
}
