/*
 * Reads a battery voltage payload by slicing the raw bytes into consecutive blocks, in the order
 * the battery voltage ParserBlock lists them. Each block parses its own slice, and the values
 * found under the voltage, length and type keys are copied into BatVoltResult. Any failure is
 * caught and written to the console, leaving BatVoltResult at its defaults.
 */
using System;
using NorteVo.Model.Wirepas;
using NorteVo.Model.Wirepas.Parser;
using NorteVo.Model.Wirepas.Payload.DataItems;
using NorteVo.Model.Wirepas.Tools;
 
namespace NorteVo.Model.Wirepas.Payload
{
    public class WirepasBatteryVoltage
    {
        
       /// <summary>
       /// Created up front, so it is never null, even when parsing is skipped or fails.
       /// </summary>
       public WirepasVBatDataItem BatVoltResult { get; } = new WirepasVBatDataItem();

        private ParserBlock Parser { get; set; }
        public WirepasBatteryVoltage()
        {
        }
        ///This constructor will take raw battery voltage payload bytes as parameter
        public WirepasBatteryVoltage(byte[] payload)
        {
            // Parser must be set before Parse runs, because Parse walks Parser.Items.
            this.Parser = ParserFactory.getInstance().getBatteryVoltage();
            Parse(payload);
        }


        void Parse(byte[] _ba)
        {
            try
            {
                // A null payload leaves every result field at zero.
                if (_ba == null)
                {
                    return;
                }
                int offset = 0;

                //BV
                uint battery_voltage = 0;
                uint length = 0;
                uint type = 0;
                
                // Offset advances by each block's size, so with sizes of 1, 1 and 2 the blocks
                // read from offsets 0, 1 and 2.
                foreach (var item in Parser.Items)
                {

                    byte[] subba = new byte[item.blockSize];
                    // If the payload is shorter than the blocks need, this throws, and the catch
                    // below means BatVoltResult keeps zeros.
                    Buffer.BlockCopy(_ba, offset, subba, 0, item.blockSize);

                    item.ParseFromBytes(subba);
                    offset += item.blockSize;

                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_VOLTBAT_VBAT)
                        && NumberConversion.IsNumber(item.result))
                    {
                        battery_voltage = (uint)NumberConversion.toInt(item.result);
                    }

                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_VOLTBAT_LENGTH)
                        && NumberConversion.IsNumber(item.result))
                    {
                        // Length and type pass through UInt16 before being stored as uint, so
                        // 70000 would become 4464.
                        length = (UInt16)NumberConversion.toInt(item.result);
                    }

                    if (item.result != null && item.blockName.Equals(ParserFactory.KEY_VOLTBAT_TYPE)
                        && NumberConversion.IsNumber(item.result))
                    {
                        type = (UInt16)NumberConversion.toInt(item.result);
                    }
                }


                // Results are assigned only after every block parses, so a failure partway through
                // leaves all three at zero.
                BatVoltResult.battery_voltage = battery_voltage;
                BatVoltResult.type = type;
                BatVoltResult.length = length;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Parsing battery voltage data failed: " + ex.Message);
            }
        }
    }
}
