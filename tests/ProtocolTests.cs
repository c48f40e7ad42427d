/*
 * Round-trips generated protobuf messages through their byte form, using one GenericMessage that
 * wraps a PacketReceivedEvent and one that wraps a GetConfigsResp. Each test checks that header,
 * addressing, payload, error code, node role, firmware version and sink state come back from
 * ParseFrom unchanged.
 */
using Google.Protobuf;
using RenroRio;
using Xunit;

namespace Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void GenericMessageCarriesPacketReceivedEvent()
        {
            GenericMessage message = new GenericMessage
            {
                Wirepas = new WirepasMessage
                {
                    PacketReceivedEvent = new PacketReceivedEvent
                    {
                        Header = new EventHeader { GwId = "gw1", SinkId = "sink1", EventId = 7 },
                        SourceAddress = 1234,
                        DestinationEndpoint = 238,
                        Payload = ByteString.CopyFrom(1, 2, 3),
                        RxTimeMsEpoch = 1700000000000
                    }
                }
            };

            // Parsing the serialized bytes with GenericMessage.Parser gives a separate object, so
            // each assertion below checks a field that survived encoding.
            GenericMessage back = GenericMessage.Parser.ParseFrom(message.ToByteArray());
            Assert.Equal("sink1", back.Wirepas.PacketReceivedEvent.Header.SinkId);
            Assert.Equal(1234u, back.Wirepas.PacketReceivedEvent.SourceAddress);
            Assert.Equal(238u, back.Wirepas.PacketReceivedEvent.DestinationEndpoint);
            Assert.Equal(new byte[] { 1, 2, 3 }, back.Wirepas.PacketReceivedEvent.Payload.ToByteArray());
        }

        [Fact]
        public void GetConfigsRespCarriesTheOlderSinkReadConfig()
        {
            // Configs holds a single SinkReadConfig here, and the response header carries a non-OK
            // error code, which must also survive the round trip.
            GetConfigsResp resp = new GetConfigsResp
            {
                Header = new ResponseHeader { ReqId = 9, Res = ErrorCode.InvalidSinkId },
                Configs = new SinkReadConfig
                {
                    SinkId = "sink1",
                    NodeRole = new NodeRole { Role = NodeRole.Types.BaseRole.Router },
                    FirmwareVersion = new FirmwareVersion { Major = 5, Minor = 1 },
                    SinkState = OnOffState.Off
                }
            };

            byte[] bytes = new GenericMessage { Wirepas = new WirepasMessage { GetConfigsResp = resp } }.ToByteArray();
            GetConfigsResp back = GenericMessage.Parser.ParseFrom(bytes).Wirepas.GetConfigsResp;
            Assert.Equal(ErrorCode.InvalidSinkId, back.Header.Res);
            Assert.Equal("sink1", back.Configs.SinkId);
            Assert.Equal(NodeRole.Types.BaseRole.Router, back.Configs.NodeRole.Role);
            Assert.Equal(5u, back.Configs.FirmwareVersion.Major);
            Assert.Equal(OnOffState.Off, back.Configs.SinkState);
        }
    }
}
