/*
 * Decodes one sensor payload into a WirepasSensorDataItem. Parse gets from ParserFactory a layout
 * built from the payload bytes, walks its ParserItems in order, and slices each item's bytes from
 * a running offset. It keeps a value only when the item's name matches a field and the sensor type
 * read so far allows that reading. Values are gathered in locals and copied into SensorResult at
 * the end. A battery-voltage type entry sets a flag, and that flag gates reading the VBAT item.
 */
using System;
using NorteVo.Model.Wirepas.Parser;
using NorteVo.Model.Wirepas.Payload.DataItems;
using NorteVo.Model.Wirepas.Tools;

namespace NorteVo.Model.Wirepas.Payload
{
    public class WirepasSensorData
    {
        /// <summary>
        /// The same object is reused across Parse calls; each successful call assigns every field
        /// again.
        /// </summary>
        public WirepasSensorDataItem SensorResult { get; } = new WirepasSensorDataItem();
        /// <summary>
        /// Replaced on each Parse call and null until the first one.
        /// </summary>
        private ParserBlock Parser { get; set; }

        //
        // CONSTRUCTOR(S)
        //
        public WirepasSensorData() { }

        public WirepasSensorData(byte[] payload)
        {
            // A payload that cannot be decoded fails the construction, so no all-zero result
            // reaches the caller as if it were valid.
            if (!Parse(payload))
                throw new ArgumentException("Parsing sensor data failed");
        }

        /// <summary>
        /// Returns false for a null array or any exception, and true only after every field has
        /// been copied. It is public, so it can also be called on an instance made with the
        /// parameterless constructor.
        /// </summary>
        public Boolean Parse(byte[] _ba)
        {
            try
            {
                if (_ba == null) return false;

                // The parser layout is chosen from the payload itself, so it is built from the
                // bytes being parsed.
                Parser = ParserFactory.getInstance().getSensorData(_ba);

                // The offset moves only when a branch below accepts an item's value. An item with
                // a null or non-numeric result, or one whose sensor type does not match, is
                // skipped, and the item after it is read from the same offset.
                var offset = 0;

                // Clear has_battery_info Flag
                var bhasBatteryInfoAvail = false;

                // Reset fields
                uint sensor_type = 0;
                uint length = 0;
                uint mov_detect = 0;
                uint mov_detect_counter = 0;
                // temperature and analog_input are doubles because their raw values are scaled to
                // fractions below.
                double temperature = 0.0;
                uint humidity = 0;
                uint digit_in_act_counter = 0;
                uint digit_in_act = 0;
                uint digit_out_act_counter = 0;
                uint digit_out_act = 0;
                uint tag_removed_counter = 0;
                uint tag_removed_detect = 0;
                uint mag_detect = 0;
                uint mag_detect_counter = 0;
                // The angles are inferred as int so they can hold the sign-extended short values
                // assigned below.
                var ang_x = 0;
                var ang_y = 0;
                var ang_z = 0;
                double analog_input = 0.0;
                uint pir_detect = 0;
                uint pir_detect_counter = 0;
                uint touch_detect = 0;
                uint touch_detect_counter = 0;
                // power ends up in SensorResult.battery_voltage and stays 0 unless a
                // battery-voltage type entry was seen before the VBAT item.
                uint power = 0;

                // Items are handled in layout order, and sensor_type gates the later branches, so
                // the type item must come before the readings it enables. A reading met before its
                // type is dropped, and its bytes are not consumed.
                foreach (var item in Parser.Items)
                {
                    // Each item gets a new array, so the angle byte reversal below never changes
                    // the caller's payload.
                    var data = new byte[item.blockSize];
                    // Throws if the payload is shorter than offset plus blockSize; the catch then
                    // returns false.
                    Buffer.BlockCopy(_ba, offset, data, 0, item.blockSize);

                    // Lets invert AngX, AngY, AngZ byte data here!
                    if ((item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_ANG_X) ||
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_ANG_Y) ||
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_ANG_Z)) && 2 == data.Length)
                        Array.Reverse(data, 0, 2);

                    // Angle bytes arrive here already swapped, so 0x12 0x34 is handed over as 0x34
                    // 0x12. ParseFromBytes sets item.result, which each branch below checks for
                    // null and numeric form before converting it.
                    item.ParseFromBytes(data);

                    // Sensor Type
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_TYPE))
                        if (NumberConversion.IsNumber(item.result))
                        {
                            // type is cut to 16 bits. A battery-voltage entry sets the battery
                            // flag and becomes sensor_type only if no type was set yet. Entries
                            // BATTERY_VOLTAGE then SENSOR_TEMPERATURE give sensor_type
                            // SENSOR_TEMPERATURE with the flag on. The reverse order also keeps
                            // SENSOR_TEMPERATURE, because the battery entry then finds sensor_type
                            // non-zero.
                            var type = (ushort)NumberConversion.toInt(item.result);

                            if (NorteVoConstant.BATTERY_VOLTAGE == type)
                            {
                                // This node has got battery info
                                bhasBatteryInfoAvail = true;

                                if (0 == sensor_type)
                                    sensor_type = (ushort)NumberConversion.toInt(item.result);
                            }
                            else
                            {
                                // Any non-battery type overwrites sensor_type, so when a payload
                                // holds several, the last one seen decides which later readings
                                // are accepted.
                                sensor_type = (ushort)NumberConversion.toInt(item.result);
                            }

                            // The type item's bytes are consumed only inside this numeric check; a
                            // non-numeric type leaves the next item reading the same bytes.
                            offset += item.blockSize;
                        }

                    // Sensor Data Length
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_LENGTH))
                        if (NumberConversion.IsNumber(item.result))
                        {
                            // The length value is stored as read and is not used to bound or check
                            // the items that follow.
                            length = (ushort)NumberConversion.toInt(item.result);

                            offset += item.blockSize;
                        }

                    // Movement Detect, Counter
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_MOV_DETECT) &&
                        NorteVoConstant.SENSOR_MOVEMENT == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            // Movement fields need sensor_type to equal SENSOR_MOVEMENT at this
                            // point in the loop; each reading group below is gated the same way by
                            // its own constant.
                            mov_detect = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // Counter and detect items are checked separately, so one can be accepted and
                    // move the offset while the other, if non-numeric, does not.
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_MOV_DETECT_COUNT) &&
                        NorteVoConstant.SENSOR_MOVEMENT == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            mov_detect_counter = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // Temperature
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_TEMP))
                        if (NorteVoConstant.SENSOR_TEMPERATURE == sensor_type ||
                            NorteVoConstant.SENSOR_TEMPERATURE_HUMIDITY == sensor_type ||
                            NorteVoConstant.SENSOR_TEMPERATURE_PROBE == sensor_type)
                            if (NumberConversion.IsNumber(item.result))
                            {
                                // Temperature is accepted for three sensor types. The cast to
                                // short makes values above 0x7FFF negative: raw 2150 gives 21.5,
                                // and raw 65436 (0xFF9C) becomes -100 and gives -1.0.
                                temperature = (short)NumberConversion.toInt(item.result) / 100.0;
                                offset += item.blockSize;
                            }

                    // Humidity
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_HUMI) &&
                        NorteVoConstant.SENSOR_TEMPERATURE_HUMIDITY == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            // Humidity is kept as the raw unsigned value with no scaling, unlike
                            // temperature.
                            humidity = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // DigitalIn Count, Activity
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_DIGI_IN_ACT_COUNT)
                        && NorteVoConstant.SENSOR_DIGITAL_INPUT == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            digit_in_act_counter = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_DIGI_IN_ACT) &&
                        NorteVoConstant.SENSOR_DIGITAL_INPUT == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            digit_in_act = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // DigitalOut Active Count, Activity
                    if (item.result != null &&
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_DIGI_OUT_ACT_COUNT) &&
                        NorteVoConstant.SENSOR_DIGITAL_OUTPUT == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            digit_out_act_counter = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_DIGI_OUT_ACT) &&
                        NorteVoConstant.SENSOR_DIGITAL_OUTPUT == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            digit_out_act = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // Anti Tearing Counter, Detect
                    if (item.result != null &&
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_ANTI_TEAR_REMOVED_COUNT) &&
                        NorteVoConstant.SENSOR_ANTI_TEARING == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            tag_removed_counter = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    if (item.result != null &&
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_ANTI_TEAR_REMOVED_DETECT) &&
                        NorteVoConstant.SENSOR_ANTI_TEARING == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            tag_removed_detect = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // Magnetic Detected, Counter
                    if (item.result != null &&
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_MAG_DETECT) &&
                        NorteVoConstant.SENSOR_MAGNETIC_DETECTION == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            mag_detect = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    if (item.result != null &&
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_MAG_DETECT_COUNT) &&
                        NorteVoConstant.SENSOR_MAGNETIC_DETECTION == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            mag_detect_counter = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // X, Y, Z angular
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_ANG_X) &&
                        NorteVoConstant.SENSOR_ANGULAR == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            // The short cast makes the angle signed, so raw 0xFFFE gives -2; its
                            // two bytes were already reversed before parsing.
                            ang_x = (short)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_ANG_Y) &&
                        NorteVoConstant.SENSOR_ANGULAR == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            ang_y = (short)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_ANG_Z) &&
                        NorteVoConstant.SENSOR_ANGULAR == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            ang_z = (short)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // AnalogInput
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_ANALOG_INPUT) &&
                        NorteVoConstant.SENSOR_ANALOG_INPUT == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            // No short cast is applied here, unlike temperature and the angles;
                            // raw 3300 gives 3.3.
                            analog_input = NumberConversion.toInt(item.result) / 1000.0;
                            offset += item.blockSize;
                        }

                    // PIR Output Info
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_PIR_DETECT) &&
                        NorteVoConstant.SENSOR_PIR == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            pir_detect = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    if (item.result != null &&
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_PIR_DETECT_COUNT) &&
                        NorteVoConstant.SENSOR_PIR == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            pir_detect_counter = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // TOUCH Output Info
                    if (item.result != null &&
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_TOUCH_DETECT) &&
                        NorteVoConstant.SENSOR_TOUCH == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            touch_detect = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    if (item.result != null &&
                        item.blockName.Equals(ParserFactory.KEY_SENSOR_DATA_TOUCH_DETECT_COUNT) &&
                        NorteVoConstant.SENSOR_TOUCH == sensor_type)
                        if (NumberConversion.IsNumber(item.result))
                        {
                            touch_detect_counter = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }

                    // VBAT
                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_VOLTBAT_VBAT))
                        if (bhasBatteryInfoAvail && NumberConversion.IsNumber(item.result))
                        {
                            // VBAT is kept only if a battery-voltage type entry came earlier in
                            // the loop; a VBAT item before that entry is skipped and its bytes are
                            // not consumed.
                            power = (uint)NumberConversion.toInt(item.result);
                            offset += item.blockSize;
                        }
                }

                // Every field is assigned on success, so no value from an earlier successful Parse
                // call carries over into the new result.
                SensorResult.battery_info_available = bhasBatteryInfoAvail;
                SensorResult.battery_voltage = power;
                SensorResult.sensor_type = sensor_type;
                SensorResult.length = length;
                SensorResult.mov_detect = mov_detect;
                SensorResult.mov_detect_counter = mov_detect_counter;
                SensorResult.humidity = humidity;
                SensorResult.temperature = temperature;
                SensorResult.digit_in_act_counter = digit_in_act_counter;
                SensorResult.digit_in_act = digit_in_act;
                SensorResult.digit_out_act_counter = digit_out_act_counter;
                SensorResult.digit_out_act = digit_out_act;
                SensorResult.tag_removed_counter = tag_removed_counter;
                SensorResult.tag_removed_detect = tag_removed_detect;
                SensorResult.mag_detect = mag_detect;
                SensorResult.mag_detect_counter = mag_detect_counter;
                SensorResult.ang_x = ang_x;
                SensorResult.ang_y = ang_y;
                SensorResult.ang_z = ang_z;
                SensorResult.analog_input = analog_input;
                SensorResult.pir_detect = pir_detect;
                SensorResult.pir_detect_counter = pir_detect_counter;
                SensorResult.touch_detect = touch_detect;
                SensorResult.touch_detect_counter = touch_detect_counter;

                return true;
            }
            catch (Exception ex)
            {
                // On failure SensorResult keeps its previous values, since the assignments above
                // are skipped; the constructor then throws.
                Console.WriteLine("Parsing sensor data failed: " + ex.Message);
                return false;
            }
        }
    }
}
