/*
 * Holds the result of one sensor payload as filled in by WirepasSensorData.Parse: the type and
 * length header, the battery flag and voltage, and one group of reading fields per sensor kind.
 * Parse sets only the group that matches sensor_type and leaves the rest at zero.
 */
using System;

namespace NorteVo.Model.Wirepas.Payload.DataItems
{
    public class WirepasSensorDataItem
    {
        public Boolean battery_info_available { get; set; }
        public uint sensor_type { get; set; }
        public uint length { get; set; }
        public uint mov_detect { get; set; }
        public uint mov_detect_counter { get; set; }
        public uint battery_voltage { get; set; }
        /// <summary>
        /// temperature is the raw signed value divided by 100, so raw 2150 gives 21.5.
        /// </summary>
        public double temperature { get; set; }
        public uint humidity { get; set; }
        public uint digit_in_act_counter { get; set; }
        public uint digit_in_act { get; set; }
        public uint digit_out_act_counter { get; set; }
        public uint digit_out_act { get; set; }
        public uint tag_removed_counter { get; set; }
        public uint tag_removed_detect { get; set; }
        public uint mag_detect { get; set; }
        public uint mag_detect_counter { get; set; }
        /// <summary>
        /// The three angles are signed 16-bit readings widened to int.
        /// </summary>
        public int ang_x { get; set; }
        public int ang_y { get; set; }
        public int ang_z { get; set; }
        /// <summary>
        /// analog_input is the raw value divided by 1000, so raw 3300 gives 3.3.
        /// </summary>
        public double analog_input { get; set; }
        public uint pir_detect { get; set; }
        public uint pir_detect_counter { get; set; }
        public uint touch_detect { get; set; }
        public uint touch_detect_counter { get; set; }
    }
}
