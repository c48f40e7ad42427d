/*
 * Holds the five fields of one neighbour diagnostics record as plain uint properties, with no
 * parsing or checks.
 */
namespace NorteVo.Model.Wirepas.Payload.DataItems
{
    public class WirepasNeighbourDiagDataItem
    {
        public uint Address { get; set; }
        public uint Cluster_channel { get; set; }
        public uint Radio_power { get; set; }
        public uint Node_info { get; set; }
        public uint RSSI { get; set; }
    }
}
