/*
 * Holds one decoded location entry: a node address and a 16-bit RSSI value.
 */
namespace NorteVo.Model.Wirepas.Payload.DataItems
{
    public class WirepasLocationDataItem
    {
        public uint node_address { get; set; }
        public ushort rssi { get; set; }
    }
}
