// Stand-in for a Wirepas gateway, a device these machines lack. On an MQTT broker it publishes what
// its sink receives from the mesh, as GenericMessage{PacketReceivedEvent} on
// gw-event/received_data/<gateway>/<sink>/<network>/<source endpoint>/<destination endpoint>,
// and records every SendPacketReq that reaches gw-request/send_data/.
// Run: dotnet run --project stubs/gateway -- [broker host] [broker port] [gateway id] [sink id]
// It then publishes, every two seconds, a location record and a temperature record that change
// with each round, and prints the requests it receives.
using System;
using System.Collections.Generic;
using System.Threading;
using Google.Protobuf;
using RenroRio;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace Gateway
{
    public class GatewayStandIn
    {
        private readonly MqttClient m_client;
        private readonly string m_strGatewayId;
        private readonly string m_strSinkId;
        private ulong m_eventId;

        public List<SendPacketReq> Requests { get; } = new List<SendPacketReq>();

        public GatewayStandIn(string host, int port, string gatewayId, string sinkId)
        {
            m_strGatewayId = gatewayId;
            m_strSinkId = sinkId;
            m_client = new MqttClient(host, port);
            m_client.MqttMsgPublishReceived += (sender, e) =>
            {
                GenericMessage message = GenericMessage.Parser.ParseFrom(e.Message);
                if (message.Wirepas?.SendPacketReq == null)
                    return;
                lock (Requests)
                    Requests.Add(message.Wirepas.SendPacketReq);
                Console.WriteLine($"{e.Topic}: to {message.Wirepas.SendPacketReq.DestinationAddress} endpoint {message.Wirepas.SendPacketReq.DestinationEndpoint}, payload {BitConverter.ToString(message.Wirepas.SendPacketReq.Payload.ToByteArray())}");
            };
            m_client.Connect("gateway-" + gatewayId);
            m_client.Subscribe(new[] { "gw-request/send_data/#" }, new[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }

        /// <summary>
        /// Publishes a packet as the sink received it from a node; returns its topic.
        /// </summary>
        public string PublishReceived(uint sourceAddress, uint sourceEndpoint, uint destinationEndpoint, byte[] payload)
        {
            string topic = $"gw-event/received_data/{m_strGatewayId}/{m_strSinkId}/1/{sourceEndpoint}/{destinationEndpoint}";
            GenericMessage message = new GenericMessage
            {
                Wirepas = new WirepasMessage
                {
                    PacketReceivedEvent = new PacketReceivedEvent
                    {
                        Header = new EventHeader { GwId = m_strGatewayId, SinkId = m_strSinkId, EventId = ++m_eventId },
                        SourceAddress = sourceAddress,
                        DestinationAddress = 1,
                        SourceEndpoint = sourceEndpoint,
                        DestinationEndpoint = destinationEndpoint,
                        RxTimeMsEpoch = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                        Payload = ByteString.CopyFrom(payload),
                        PayloadSize = (uint)payload.Length
                    }
                }
            };
            m_client.Publish(topic, message.ToByteArray(), MqttMsgBase.QOS_LEVEL_AT_LEAST_ONCE, false);
            return topic;
        }

        public static void Main(string[] args)
        {
            string host = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 1883;
            GatewayStandIn gateway = new GatewayStandIn(host, port, args.Length > 2 ? args[2] : "gw-standin", args.Length > 3 ? args[3] : "sink1");
            for (uint round = 1; ; round++)
            {
                uint node = 0x100 + round % 16;
                Console.WriteLine(gateway.PublishReceived(node, 238, 238, new byte[] { (byte)(round % 250 + 1), 0, 0, (byte)(0xB0 - round % 40) }));
                short temperature = (short)(1900 + 10 * (round % 50));
                Console.WriteLine(gateway.PublishReceived(node, 100, 100, new byte[] { 2, 2, (byte)temperature, (byte)(temperature >> 8) }));
                Thread.Sleep(2000);
            }
        }
    }
}
