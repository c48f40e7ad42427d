/*
 * Decodes packets received from the mesh through WirepasPayloadFactory. Each test wraps a raw
 * payload in a GenericMessage carrying a PacketReceivedEvent, and the endpoint numbers select the
 * decoded type (location, diagnostics, battery voltage, sensor data) or null. Multi-byte fields
 * read little-endian, except the sensor angles, which are big-endian signed.
 */
using Google.Protobuf;
using NorteVo.Model.Wirepas.Parser;
using NorteVo.Model.Wirepas.Payload;
using RenroRio;
using Xunit;

namespace Tests
{
    public class NorteVoTests
    {
        /// <summary>
        /// Serializes the event with the given source and destination endpoints and hands the bytes
        /// to the factory singleton, returning whatever object it decodes.
        /// </summary>
        private static object Decode(uint destination, byte[] payload, uint source = 1)
        {
            byte[] message = new GenericMessage
            {
                Wirepas = new WirepasMessage
                {
                    PacketReceivedEvent = new PacketReceivedEvent { SourceEndpoint = source, DestinationEndpoint = destination, Payload = ByteString.CopyFrom(payload) }
                }
            }.ToByteArray();
            return WirepasPayloadFactory.GetInstance().Get(message);
        }

        [Fact]
        public void LocationGivesOneRecordPerNeighbour()
        {
            // Records are four bytes: a three-byte little-endian address, then an RSSI byte. So 01
            // 02 03 gives 0x030201 with RSSI 0xB5, 10 00 00 gives 0x10 with 0x40, and the trailing
            // 0xFF is too short for a third record.
            WirepasLocation location = Assert.IsType<WirepasLocation>(Decode(238, new byte[] { 0x01, 0x02, 0x03, 0xB5, 0x10, 0x00, 0x00, 0x40, 0xFF }));
            Assert.Equal(2, location.LocationResults.Count);
            Assert.Equal(0x030201u, location.LocationResults[0].node_address);
            Assert.Equal(0xB5, location.LocationResults[0].rssi);
            Assert.Equal(0x10u, location.LocationResults[1].node_address);
        }

        [Fact]
        public void DiagnosticsFollowTheSourceEndpoint()
        {
            // Destination 255 carries diagnostics whose kind follows the source endpoint, 251 to
            // 254. Here E8 03 reads as 1000 access cycles, 2C 01 at offset 4 as 300 received, and
            // the last byte, 10, as the maximum aloha slot usage.
            WirepasDiagnostics traffic = Assert.IsType<WirepasDiagnostics>(Decode(255, new byte[] { 0xE8, 0x03, 7, 90, 0x2C, 0x01, 0x10, 0x00, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, 251));
            Assert.Equal(1000u, traffic.TrafficDiagResults.Access_cycles);
            Assert.Equal(300u, traffic.TrafficDiagResults.Rx_amount);
            Assert.Equal(10u, traffic.TrafficDiagResults.Max_aloha_slot_usage);

            // The first four bytes give address 0x12345678; the RSSI is the eighth byte.
            WirepasDiagnostics neighbour = Assert.IsType<WirepasDiagnostics>(Decode(255, new byte[] { 0x78, 0x56, 0x34, 0x12, 11, 4, 1, 0xC0 }, 252));
            Assert.Equal(0x12345678u, neighbour.NeighbourDiagResults.Address);
            Assert.Equal(0xC0u, neighbour.NeighbourDiagResults.RSSI);

            // In the 49-byte node record, voltage is bytes 3-4 (10 0E, 0x0E10 = 3600), the next
            // hops are bytes 30-33 and 38-41, and the antenna is the last byte.
            byte[] node = new byte[49];
            node[0] = 0x20; node[2] = 3; node[3] = 0x10; node[4] = 0x0E; node[5] = 0x21; node[6] = 0x07;
            node[30] = 0xAA; node[31] = 0xBB; node[32] = 0xCC; node[33] = 0x0D;
            node[38] = 0x44; node[39] = 0x33; node[40] = 0x22; node[41] = 0x11; node[48] = 1;
            WirepasDiagnostics nodeDiag = Assert.IsType<WirepasDiagnostics>(Decode(255, node, 253));
            Assert.Equal(0x20u, nodeDiag.NodeDiagResults.Access_cycles);
            Assert.Equal(3u, nodeDiag.NodeDiagResults.Role);
            Assert.Equal(0x0E10u, nodeDiag.NodeDiagResults.Voltage);
            Assert.Equal(0x21u, nodeDiag.NodeDiagResults.Max_buffer_usage);
            Assert.Equal(7u, nodeDiag.NodeDiagResults.Average_buffer_usage);
            Assert.Equal(0x0DCCBBAAu, nodeDiag.NodeDiagResults.Next_hop_address_1);
            Assert.Equal(0x11223344u, nodeDiag.NodeDiagResults.Next_hop_address_2);
            Assert.Equal(1u, nodeDiag.NodeDiagResults.Antenna);

            WirepasDiagnostics boot = Assert.IsType<WirepasDiagnostics>(Decode(255, new byte[] { 5, 1, 0, 2, 3, 5, 9, 0x11, 2, 1, 0x45, 0x23, 0x01, 0, 0xEF, 0xBE, 0, 0, 0x01, 0, 0xFF, 0x7F }, 254));
            Assert.Equal(5u, boot.BootDiagResults.boot_count);
            Assert.Equal(5u, boot.BootDiagResults.sw_major_version);
            Assert.Equal(0x12345u, boot.BootDiagResults.boot_line_number);
            Assert.Equal(0xBEEFu, boot.BootDiagResults.file_hash);
            Assert.Equal(2147418113u, boot.BootDiagResults.stack_trace);
        }

        [Fact]
        public void Int32BlocksOfFiveToSevenBytesReadAsLong()
        {
            // A five-byte block declared as int is read little-endian into a long, so 01..05
            // becomes 0x0504030201.
            ParserItem item = new ParserItem("block", 5, typeof(int));
            Assert.True(item.ParseFromBytes(new byte[] { 1, 2, 3, 4, 5 }));
            Assert.Equal(0x0504030201L, item.result);
        }

        [Fact]
        public void BatteryVoltage()
        {
            // Type 1 and length 2 are followed by E4 0C, which reads as 0x0CE4 = 3300; with only
            // one value byte the voltage stays 0.
            WirepasBatteryVoltage battery = Assert.IsType<WirepasBatteryVoltage>(Decode(11, new byte[] { 1, 2, 0xE4, 0x0C }));
            Assert.Equal(3300u, battery.BatVoltResult.battery_voltage);
            Assert.Equal(2u, battery.BatVoltResult.length);

            WirepasBatteryVoltage shortPayload = Assert.IsType<WirepasBatteryVoltage>(Decode(11, new byte[] { 1, 2, 0xE4 }));
            Assert.Equal(0u, shortPayload.BatVoltResult.battery_voltage);
        }

        [Fact]
        public void SensorRecordsWithBatteryTemperatureAndAngles()
        {
            // A battery record (3000 from B8 0B) precedes a type 3 record whose 38 FF is the
            // signed value -200, reported as -2.0, followed by humidity 55.
            WirepasSensorData temperature = Assert.IsType<WirepasSensorData>(Decode(110, new byte[] { 1, 2, 0xB8, 0x0B, 3, 4, 0x38, 0xFF, 55, 0 }));
            Assert.True(temperature.SensorResult.battery_info_available);
            Assert.Equal(3000u, temperature.SensorResult.battery_voltage);
            Assert.Equal(3u, temperature.SensorResult.sensor_type);
            Assert.Equal(-2.0, temperature.SensorResult.temperature);
            Assert.Equal(55u, temperature.SensorResult.humidity);

            // Angles are big-endian signed 16-bit values: 00 05 is 5, FF FE is -2 and 01 00 is
            // 256.
            WirepasSensorData angles = Assert.IsType<WirepasSensorData>(Decode(170, new byte[] { 9, 6, 0x00, 0x05, 0xFF, 0xFE, 0x01, 0x00 }));
            Assert.Equal(5, angles.SensorResult.ang_x);
            Assert.Equal(-2, angles.SensorResult.ang_y);
            Assert.Equal(256, angles.SensorResult.ang_z);

            // Movement flag 1 is followed by counter 2C 01, read little-endian as 300.
            WirepasSensorData movement = Assert.IsType<WirepasSensorData>(Decode(160, new byte[] { 8, 3, 1, 0x2C, 0x01 }));
            Assert.Equal(1u, movement.SensorResult.mov_detect);
            Assert.Equal(300u, movement.SensorResult.mov_detect_counter);

            // A leading record of unknown type 99 sets no battery flag, is reported as the sensor
            // type, and leaves the temperature at 0.
            WirepasSensorData unknown = Assert.IsType<WirepasSensorData>(Decode(110, new byte[] { 99, 2, 1, 2, 2, 2, 0x3A, 0x07 }));
            Assert.False(unknown.SensorResult.battery_info_available);
            Assert.Equal(99u, unknown.SensorResult.sensor_type);
            Assert.Equal(0.0, unknown.SensorResult.temperature);
        }

        [Fact]
        public void OtherMessagesAndEndpointsDecodeToNothing()
        {
            // Endpoint 42 decodes to null. Bytes that are not a valid message also decode to null,
            // and the exception message is kept in StrLastExceptionMessage.
            Assert.Null(Decode(42, new byte[] { 1, 2, 3 }));
            Assert.Null(WirepasPayloadFactory.GetInstance().Get(new byte[] { 0xFF, 0xFF, 0xFF }));
            Assert.NotEmpty(WirepasPayloadFactory.GetInstance().StrLastExceptionMessage);
        }
    }
}
