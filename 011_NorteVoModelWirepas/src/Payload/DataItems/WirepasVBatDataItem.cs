/*
 * Holds a type, a length and a battery voltage, all as uint values.
 */
namespace NorteVo.Model.Wirepas.Payload.DataItems
{
    public class WirepasVBatDataItem
    {
        public uint type { get; set; }
        public uint length { get; set; }
        public uint battery_voltage { get; set; }
    }
}
