/*
 * Describes the byte layouts of the mesh payloads as ParserBlocks, lists of named items with a
 * byte size and a type, in the order their fields lie on the wire. One eagerly built instance
 * hands out the blocks, and each block method builds a new block on every call, so a caller may
 * change one block without affecting another. The battery, location, traffic, neighbour, node and
 * boot layouts are fixed. The sensor layout is worked out from the payload itself, record by
 * record, with getSensorFields choosing the fields for each record type. The public KEY_ strings
 * are the item names, so other code can refer to the same names.
 */
using System;

namespace NorteVo.Model.Wirepas.Parser
{
    /// <summary>
    /// The block layouts of the Wirepas payloads: each method gives a fresh ParserBlock whose items
    /// list, in wire order, the name, size in bytes and type of each field. Numbers are little
    /// endian, but for the angles (big endian, reversed by the sensor decoder).
    /// </summary>
    public class ParserFactory
    {
        /// <summary>
        /// Built once when the class is initialised. It holds no state, so sharing it across
        /// threads shares no block.
        /// </summary>
        private static readonly ParserFactory instance = new ParserFactory();

        // Battery voltage: type (1), length (1), voltage in mV (2).
        public static readonly string KEY_VOLTBAT_TYPE = "voltbat_type";
        public static readonly string KEY_VOLTBAT_LENGTH = "voltbat_length";
        public static readonly string KEY_VOLTBAT_VBAT = "voltbat_vbat";

        // Location: one record a neighbour, node address (3) and RSSI (1).
        public static readonly string KEY_LOCATION_NODE_ADDRESS = "location_node_address";
        public static readonly string KEY_LOCATION_RSSI = "location_rssi";

        // Sensor data: records of type (1), length (1) and the fields of that sensor type.
        public static readonly string KEY_SENSOR_DATA_TYPE = "sensor_data_type";
        /// <summary>
        /// The type and length keys are added once for each record, so in a sensor block of several
        /// records these names repeat, one pair per record.
        /// </summary>
        public static readonly string KEY_SENSOR_DATA_LENGTH = "sensor_data_length";
        /// <summary>
        /// Each detector kind has a flag key and a count key. getSensorFields lists the flag first,
        /// and getSensorData relies on that order when it gives the first field 1 byte.
        /// </summary>
        public static readonly string KEY_SENSOR_DATA_MOV_DETECT = "sensor_data_mov_detect";
        public static readonly string KEY_SENSOR_DATA_MOV_DETECT_COUNT = "sensor_data_mov_detect_count";
        public static readonly string KEY_SENSOR_DATA_TEMP = "sensor_data_temp";
        public static readonly string KEY_SENSOR_DATA_HUMI = "sensor_data_humi";
        public static readonly string KEY_SENSOR_DATA_DIGI_IN_ACT_COUNT = "sensor_data_digi_in_act_count";
        public static readonly string KEY_SENSOR_DATA_DIGI_IN_ACT = "sensor_data_digi_in_act";
        public static readonly string KEY_SENSOR_DATA_DIGI_OUT_ACT_COUNT = "sensor_data_digi_out_act_count";
        public static readonly string KEY_SENSOR_DATA_DIGI_OUT_ACT = "sensor_data_digi_out_act";
        public static readonly string KEY_SENSOR_DATA_ANTI_TEAR_REMOVED_COUNT = "sensor_data_anti_tear_removed_count";
        public static readonly string KEY_SENSOR_DATA_ANTI_TEAR_REMOVED_DETECT = "sensor_data_anti_tear_removed_detect";
        public static readonly string KEY_SENSOR_DATA_MAG_DETECT = "sensor_data_mag_detect";
        public static readonly string KEY_SENSOR_DATA_MAG_DETECT_COUNT = "sensor_data_mag_detect_count";
        /// <summary>
        /// The three angle keys split their record in equal shares, e.g. 2 bytes each for a 6-byte
        /// record.
        /// </summary>
        public static readonly string KEY_SENSOR_DATA_ANG_X = "sensor_data_ang_x";
        public static readonly string KEY_SENSOR_DATA_ANG_Y = "sensor_data_ang_y";
        public static readonly string KEY_SENSOR_DATA_ANG_Z = "sensor_data_ang_z";
        public static readonly string KEY_SENSOR_DATA_ANALOG_INPUT = "sensor_data_analog_input";
        public static readonly string KEY_SENSOR_DATA_PIR_DETECT = "sensor_data_pir_detect";
        public static readonly string KEY_SENSOR_DATA_PIR_DETECT_COUNT = "sensor_data_pir_detect_count";
        public static readonly string KEY_SENSOR_DATA_TOUCH_DETECT = "sensor_data_touch_detect";
        public static readonly string KEY_SENSOR_DATA_TOUCH_DETECT_COUNT = "sensor_data_touch_detect_count";

        /// <summary>
        /// Traffic diagnostics keys in wire order; getTrafficDiagnostics sizes them to 18 bytes in
        /// all.
        /// </summary>
        public static readonly string KEY_TRAFFIC_ACCESS_CYCLE = "traffic_access_cycle";
        public static readonly string KEY_TRAFFIC_CLUSTER_CHANNEL = "traffic_cluster_channel";
        public static readonly string KEY_TRAFFIC_CHANNEL_RELIABILITY = "traffic_channel_reliability";
        public static readonly string KEY_TRAFFIC_RX_AMOUNT = "traffic_rx_amount";
        public static readonly string KEY_TRAFFIC_TX_AMOUNT = "traffic_tx_amount";
        public static readonly string KEY_TRAFFIC_ALOHA_RX_RATIO = "traffic_aloha_rx_ratio";
        public static readonly string KEY_TRAFFIC_RESERVED_RX_SUCCESS_RATIO = "traffic_reserved_rx_success_ratio";
        public static readonly string KEY_TRAFFIC_DATA_RX_RATIO = "traffic_data_rx_ratio";
        public static readonly string KEY_TRAFFIC_RX_DUPLICATE_RATIO = "traffic_rx_duplicate_ratio";
        public static readonly string KEY_TRAFFIC_CCA_SUCCESS_RATIO = "traffic_cca_success_ratio";
        public static readonly string KEY_TRAFFIC_CB_MAC_LOAD = "traffic_cb_mac_load";
        public static readonly string KEY_TRAFFIC_FAILED_UNICAST_RATIO = "traffic_failed_unicast_ratio";
        public static readonly string KEY_TRAFFIC_MAX_RESERVED_SLOT_USAGE = "traffic_max_reserved_slot_usage";
        public static readonly string KEY_TRAFFIC_AVERAGE_RESERVED_SLOT_USAGE = "traffic_average_reserved_slot_usage";
        public static readonly string KEY_TRAFFIC_MAX_ALOHA_SLOT_USAGE = "traffic_max_aloha_slot_usage";

        /// <summary>
        /// Neighbour diagnostics keys; getNeighbourDiagnostics makes one neighbour record 8 bytes
        /// long.
        /// </summary>
        public static readonly string KEY_NEIGHBOUR_ADDRESS = "neighbour_address";
        public static readonly string KEY_NEIGHBOUR_CLUSTERCHANNEL = "neighbour_clusterchannel";
        public static readonly string KEY_NEIGHBOUR_RATIO_POWER = "neighbour_ratio_power";
        public static readonly string KEY_NEIGHBOUR_NODE_INFO = "neighbour_node_info";
        public static readonly string KEY_NEIGHBOUR_RSSI = "neighbour_rssi";

        /// <summary>
        /// Node diagnostics keys; getNodeDiagnostics lays out these 28 items over 49 bytes.
        /// </summary>
        public static readonly string KEY_NODE_ACCESS_CYCLE = "node_access_cycle";
        public static readonly string KEY_NODE_ROLE = "node_role";
        public static readonly string KEY_NODE_VOLTAGE = "node_voltage";
        public static readonly string KEY_NODE_MAX_BUFFER_USAGE = "node_max_buffer_usage";
        public static readonly string KEY_NODE_AVERAGE_BUFFER_USAGE = "node_average_buffer_usage";
        public static readonly string KEY_NODE_MEM_ALLOC_FAILS = "node_mem_alloc_fails";
        public static readonly string KEY_NODE_NORMAL_PRIORITY_BUF_DELAY = "node_normal_priority_buf_delay";
        public static readonly string KEY_NODE_ROUTER_IN_NEIGHBOURGOOD = "node_router_in_neighbourgood";
        public static readonly string KEY_NODE_SCANS = "node_scans";
        public static readonly string KEY_NODE_AVERAGE_DELAY_FROM_SINK_1 = "node_average_delay_from_sink_1";
        public static readonly string KEY_NODE_MAXIMUM_DELAY_FROM_SINC_1 = "node_maximum_delay_from_sinc_1";
        public static readonly string KEY_NODE_MINIMUM_DELAY_FROM_SINC_1 = "node_minimum_delay_from_sinc_1";
        public static readonly string KEY_NODE_SAMPLES_RECEIVED_1 = "node_samples_received_1";
        public static readonly string KEY_NODE_AVERAGE_DELAY_FROM_SINC_2 = "node_average_delay_from_sinc_2";
        public static readonly string KEY_NODE_MAXIMUM_DELAY_FROM_SINC_2 = "node_maximum_delay_from_sinc_2";
        public static readonly string KEY_NODE_MINIMUM_DELAY_FROM_SINC_2 = "node_minimum_delay_from_sinc_2";
        public static readonly string KEY_NODE_SAMPLES_RECEIVED_2 = "node_samples_received_2";
        public static readonly string KEY_NODE_DROPPED_PACKETS = "node_dropped_packets";
        public static readonly string KEY_NODE_NEXT_HOP_ADDRESS_1 = "node_next_hop_address_1";
        public static readonly string KEY_NODE_SINC_ADDRESS = "node_sinc_address";
        public static readonly string KEY_NODE_COST_1 = "node_cost_1";
        public static readonly string KEY_NODE_LINK_QUALITY_1 = "node_link_quality_1";
        public static readonly string KEY_NODE_NEXT_HOP_ADDRESS_2 = "node_next_hop_address_2";
        public static readonly string KEY_NODE_COST_2 = "node_cost_2";
        public static readonly string KEY_NODE_LINK_QUALITY_2 = "node_link_quality_2";
        public static readonly string KEY_NODE_EVENTS = "node_events";
        public static readonly string KEY_NODE_DUTY_CYCLE = "node_duty_cycle";
        public static readonly string KEY_NODE_ANTENNA = "node_antenna";

        /// <summary>
        /// Boot diagnostics keys; the last three are 4-byte values and the others single bytes, 22
        /// bytes in all.
        /// </summary>
        public static readonly string KEY_BOOT_BOOT_COUNT = "boot_boot_count";
        public static readonly string KEY_BOOT_NODE_ROLE = "boot_node_role";
        public static readonly string KEY_BOOT_SW_DEV_VERSION = "boot_sw_dev_version";
        public static readonly string KEY_BOOT_SW_MAIN_VERSION = "boot_sw_main_version";
        public static readonly string KEY_BOOT_SW_MINOR_VERSION = "boot_sw_minor_version";
        public static readonly string KEY_BOOT_SW_MAJOR_VERSION = "boot_sw_major_version";
        public static readonly string KEY_BOOT_SCRATCHPAD_SEQUENCE = "boot_scratchpad_sequence";
        public static readonly string KEY_BOOT_HW_MAGIC = "boot_hw_magic";
        public static readonly string KEY_BOOT_STACK_PROFILES = "boot_stack_profiles";
        public static readonly string KEY_BOOT_OTAP_ENABLED = "boot_otap_enabled";
        public static readonly string KEY_BOOT_BOOT_LINE_NUMBER = "boot_boot_line_number";
        public static readonly string KEY_BOOT_FILE_HASH = "boot_file_hash";
        public static readonly string KEY_BOOT_STACK_TRACE = "boot_stack_trace";

        /// <summary>
        /// Always returns the same instance, built during static initialisation, which runs once,
        /// so no lock is needed here.
        /// </summary>
        public static ParserFactory getInstance()
        {
            return instance;
        }

        public ParserBlock getBatteryVoltage()
        {
            // Four bytes in all. The type and length bytes are part of the layout, so the block
            // describes the whole record, header included.
            ParserBlock block = new ParserBlock { parserName = "battery voltage" };
            block.Items.Add(new ParserItem(KEY_VOLTBAT_TYPE, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_VOLTBAT_LENGTH, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_VOLTBAT_VBAT, 2, typeof(Int32)));
            return block;
        }

        public ParserBlock getLocationData()
        {
            // Describes one 4-byte record: a 3-byte address, then a 1-byte RSSI. The block holds
            // no count, so a payload with several records repeats this layout.
            ParserBlock block = new ParserBlock { parserName = "location" };
            block.Items.Add(new ParserItem(KEY_LOCATION_NODE_ADDRESS, 3, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_LOCATION_RSSI, 1, typeof(Int32)));
            return block;
        }

        public ParserBlock getTrafficDiagnostics()
        {
            ParserBlock block = new ParserBlock { parserName = "traffic diagnostics" };
            // Sizes add up to 18 bytes: access cycle, received amount and sent amount take 2 bytes
            // each, and the other twelve fields take 1 byte each.
            block.Items.Add(new ParserItem(KEY_TRAFFIC_ACCESS_CYCLE, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_CLUSTER_CHANNEL, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_CHANNEL_RELIABILITY, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_RX_AMOUNT, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_TX_AMOUNT, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_ALOHA_RX_RATIO, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_RESERVED_RX_SUCCESS_RATIO, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_DATA_RX_RATIO, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_RX_DUPLICATE_RATIO, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_CCA_SUCCESS_RATIO, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_CB_MAC_LOAD, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_FAILED_UNICAST_RATIO, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_MAX_RESERVED_SLOT_USAGE, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_AVERAGE_RESERVED_SLOT_USAGE, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_TRAFFIC_MAX_ALOHA_SLOT_USAGE, 1, typeof(Int32)));
            return block;
        }

        public ParserBlock getNeighbourDiagnostics()
        {
            ParserBlock block = new ParserBlock { parserName = "neighbour diagnostics" };
            // The neighbour address takes 4 bytes here, against 3 in the location record, which
            // makes the whole record 8 bytes.
            block.Items.Add(new ParserItem(KEY_NEIGHBOUR_ADDRESS, 4, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NEIGHBOUR_CLUSTERCHANNEL, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NEIGHBOUR_RATIO_POWER, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NEIGHBOUR_NODE_INFO, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NEIGHBOUR_RSSI, 1, typeof(Int32)));
            return block;
        }

        public ParserBlock getNodeDiagnostics()
        {
            ParserBlock block = new ParserBlock { parserName = "node diagnostics" };
            // Covers 28 items over 49 bytes. Order is wire order, so inserting or resizing one
            // item shifts every later field. For example, KEY_NODE_NEXT_HOP_ADDRESS_1 starts at
            // byte 30 because the 18 items before it take 30 bytes.
            block.Items.Add(new ParserItem(KEY_NODE_ACCESS_CYCLE, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_ROLE, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_VOLTAGE, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_MAX_BUFFER_USAGE, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_AVERAGE_BUFFER_USAGE, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_MEM_ALLOC_FAILS, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_NORMAL_PRIORITY_BUF_DELAY, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_ROUTER_IN_NEIGHBOURGOOD, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_SCANS, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_AVERAGE_DELAY_FROM_SINK_1, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_MAXIMUM_DELAY_FROM_SINC_1, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_MINIMUM_DELAY_FROM_SINC_1, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_SAMPLES_RECEIVED_1, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_AVERAGE_DELAY_FROM_SINC_2, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_MAXIMUM_DELAY_FROM_SINC_2, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_MINIMUM_DELAY_FROM_SINC_2, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_SAMPLES_RECEIVED_2, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_DROPPED_PACKETS, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_NEXT_HOP_ADDRESS_1, 4, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_SINC_ADDRESS, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_COST_1, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_LINK_QUALITY_1, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_NEXT_HOP_ADDRESS_2, 4, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_COST_2, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_LINK_QUALITY_2, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_EVENTS, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_DUTY_CYCLE, 2, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_NODE_ANTENNA, 1, typeof(Int32)));
            return block;
        }

        public ParserBlock getBootDiagnostics()
        {
            ParserBlock block = new ParserBlock { parserName = "boot diagnostics" };
            // Ten single-byte fields come first, then three 4-byte fields, 22 bytes in all;
            // KEY_BOOT_BOOT_LINE_NUMBER begins at byte 10.
            block.Items.Add(new ParserItem(KEY_BOOT_BOOT_COUNT, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_NODE_ROLE, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_SW_DEV_VERSION, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_SW_MAIN_VERSION, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_SW_MINOR_VERSION, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_SW_MAJOR_VERSION, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_SCRATCHPAD_SEQUENCE, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_HW_MAGIC, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_STACK_PROFILES, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_OTAP_ENABLED, 1, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_BOOT_LINE_NUMBER, 4, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_FILE_HASH, 4, typeof(Int32)));
            block.Items.Add(new ParserItem(KEY_BOOT_STACK_TRACE, 4, typeof(Int32)));
            return block;
        }

        /// <summary>
        /// The fields of one sensor record of that type and data length: a flag (1 byte) and a
        /// counter (the rest) for the detectors, 2 bytes for each measure.
        /// </summary>
        private static string[] getSensorFields(uint type)
        {
            // The tests run in this order and the first match wins. Temperature and temperature
            // probe share one field. The battery voltage type reuses the battery block's key, so
            // its voltage appears under the same name. Two-field arrays list the flag before the
            // count.
            if (type == NorteVoConstant.BATTERY_VOLTAGE) return new[] { KEY_VOLTBAT_VBAT };
            if (type == NorteVoConstant.SENSOR_TEMPERATURE || type == NorteVoConstant.SENSOR_TEMPERATURE_PROBE) return new[] { KEY_SENSOR_DATA_TEMP };
            if (type == NorteVoConstant.SENSOR_TEMPERATURE_HUMIDITY) return new[] { KEY_SENSOR_DATA_TEMP, KEY_SENSOR_DATA_HUMI };
            if (type == NorteVoConstant.SENSOR_DIGITAL_INPUT) return new[] { KEY_SENSOR_DATA_DIGI_IN_ACT, KEY_SENSOR_DATA_DIGI_IN_ACT_COUNT };
            if (type == NorteVoConstant.SENSOR_DIGITAL_OUTPUT) return new[] { KEY_SENSOR_DATA_DIGI_OUT_ACT, KEY_SENSOR_DATA_DIGI_OUT_ACT_COUNT };
            if (type == NorteVoConstant.SENSOR_ANTI_TEARING) return new[] { KEY_SENSOR_DATA_ANTI_TEAR_REMOVED_DETECT, KEY_SENSOR_DATA_ANTI_TEAR_REMOVED_COUNT };
            if (type == NorteVoConstant.SENSOR_MAGNETIC_DETECTION) return new[] { KEY_SENSOR_DATA_MAG_DETECT, KEY_SENSOR_DATA_MAG_DETECT_COUNT };
            if (type == NorteVoConstant.SENSOR_MOVEMENT) return new[] { KEY_SENSOR_DATA_MOV_DETECT, KEY_SENSOR_DATA_MOV_DETECT_COUNT };
            if (type == NorteVoConstant.SENSOR_ANGULAR) return new[] { KEY_SENSOR_DATA_ANG_X, KEY_SENSOR_DATA_ANG_Y, KEY_SENSOR_DATA_ANG_Z };
            if (type == NorteVoConstant.SENSOR_ANALOG_INPUT) return new[] { KEY_SENSOR_DATA_ANALOG_INPUT };
            if (type == NorteVoConstant.SENSOR_PIR) return new[] { KEY_SENSOR_DATA_PIR_DETECT, KEY_SENSOR_DATA_PIR_DETECT_COUNT };
            if (type == NorteVoConstant.SENSOR_TOUCH) return new[] { KEY_SENSOR_DATA_TOUCH_DETECT, KEY_SENSOR_DATA_TOUCH_DETECT_COUNT };
            // An unknown type gets an empty array, which makes getSensorData stop reading records.
            return new string[0];
        }

        /// <summary>
        /// The layout of a sensor payload, read from its own records: for each record a type and a
        /// length block, then the fields of that type. The layout ends at a record of unknown type
        /// or too short for its fields, so no later bytes are read as records. Two-field detector
        /// records give the flag 1 byte and the counter the rest (at most 4); measures of several
        /// fields share the length equally.
        /// </summary>
        public ParserBlock getSensorData(byte[] payload)
        {
            // A null payload, or one shorter than 2 bytes, skips the loop and returns this named
            // block with no items.
            ParserBlock block = new ParserBlock { parserName = "sensor data" };
            int offset = 0;
            // Each pass needs a record's 2-byte header within range. The offset grows by at least
            // 2 on each pass, so the loop always ends.
            while (payload != null && offset + 2 <= payload.Length)
            {
                // The byte is widened to uint, the parameter type of getSensorFields.
                uint type = payload[offset];
                // The declared length is cut to the bytes left after the header, so a truncated
                // record cannot run past the end. For example, with 5 bytes in all and a declared
                // length of 10 at offset 0, length becomes min(10, 3) = 3.
                int length = Math.Min(payload[offset + 1], payload.Length - offset - 2);
                // The header items are added before the type is checked, so a block that stops at
                // an unknown or too-short record still ends with that record's type and length
                // items.
                block.Items.Add(new ParserItem(KEY_SENSOR_DATA_TYPE, 1, typeof(Int32)));
                block.Items.Add(new ParserItem(KEY_SENSOR_DATA_LENGTH, 1, typeof(Int32)));

                string[] fields = getSensorFields(type);
                // Temperature with humidity also has two fields but holds a pair of measures. It
                // is excluded here and falls to the equal share below.
                bool detector = fields.Length == 2 && type != NorteVoConstant.SENSOR_TEMPERATURE_HUMIDITY;
                // Reading stops when a record has fewer bytes than fields, since some field would
                // get no byte. For example, an angle record of length 2 cannot give each of its
                // three fields a byte.
                if (fields.Length == 0 || length < fields.Length)
                    break;
                if (detector)
                {
                    // The flag is the first field and always takes 1 byte.
                    block.Items.Add(new ParserItem(fields[0], 1, typeof(Int32)));
                    // The counter takes the rest of the record, up to 4 bytes: length 2 gives 1,
                    // length 3 gives 2, and length 7 gives 4. The check above guarantees length is
                    // at least 2 here.
                    block.Items.Add(new ParserItem(fields[1], Math.Min(length - 1, 4), typeof(Int32)));
                }
                else
                {
                    // Each field gets the length divided by the field count, rounded down and
                    // capped at 4. Temperature with humidity at length 5 gives 2 bytes each, a
                    // single temperature at length 2 gives 2, and an analog input at length 6
                    // gives 4.
                    foreach (string field in fields)
                        block.Items.Add(new ParserItem(field, Math.Min(length / fields.Length, 4), typeof(Int32)));
                }
                // The offset moves past the whole clamped record, whatever the items add up to.
                // For a detector of length 7, the items cover 5 bytes and the offset still moves
                // by 9.
                offset += 2 + length;
            }
            return block;
        }
    }
}
