// Replacement for the M2Mqtt client library, which NuGet does not serve: the members the Wirepas
// service calls, with the MQTT work handed on to MQTTnet. Calls block until the broker answers.
using System;
using System.Buffers;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Protocol;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    public static class MqttMsgBase
    {
        public const byte QOS_LEVEL_AT_LEAST_ONCE = 0x01;
        public const byte QOS_LEVEL_EXACTLY_ONCE = 0x02;
    }

    public class MqttMsgPublishEventArgs : EventArgs
    {
        public MqttMsgPublishEventArgs(string topic, byte[] message)
        {
            Topic = topic;
            Message = message;
        }

        public string Topic { get; }
        public byte[] Message { get; }
    }
}

namespace uPLibrary.Networking.M2Mqtt
{
    public class MqttClient
    {
        public delegate void MqttMsgPublishEventHandler(object sender, MqttMsgPublishEventArgs e);

        private readonly IMqttClient m_client = new MqttClientFactory().CreateMqttClient();
        private readonly string m_strBrokerHostName;
        private readonly int m_iBrokerPort;

        public event MqttMsgPublishEventHandler MqttMsgPublishReceived;

        public MqttClient(string brokerHostName, int brokerPort)
        {
            m_strBrokerHostName = brokerHostName;
            m_iBrokerPort = brokerPort;
            m_client.ApplicationMessageReceivedAsync += e =>
            {
                MqttMsgPublishReceived?.Invoke(this, new MqttMsgPublishEventArgs(e.ApplicationMessage.Topic, e.ApplicationMessage.Payload.ToArray()));
                return Task.CompletedTask;
            };
        }

        public bool IsConnected { get { return m_client.IsConnected; } }

        public byte Connect(string clientId)
        {
            MqttClientOptions options = new MqttClientOptionsBuilder().WithTcpServer(m_strBrokerHostName, m_iBrokerPort).WithClientId(clientId).Build();
            return (byte)m_client.ConnectAsync(options).GetAwaiter().GetResult().ResultCode;
        }

        public void Disconnect()
        {
            m_client.DisconnectAsync().GetAwaiter().GetResult();
        }

        public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
        {
            MqttApplicationMessage applicationMessage = new MqttApplicationMessageBuilder()
                .WithTopic(topic)
                .WithPayload(message)
                .WithQualityOfServiceLevel((MqttQualityOfServiceLevel)qosLevel)
                .WithRetainFlag(retain)
                .Build();
            MqttClientPublishResult result = m_client.PublishAsync(applicationMessage).GetAwaiter().GetResult();
            // A publish the broker refuses throws here; M2Mqtt's Publish queues the message and
            // returns its id without reporting a refusal.
            if (!result.IsSuccess)
                throw new InvalidOperationException("MQTT publish refused: " + result.ReasonCode);
            return result.PacketIdentifier ?? 0;
        }

        public ushort Subscribe(string[] topics, byte[] qosLevels)
        {
            MqttClientSubscribeOptionsBuilder builder = new MqttClientSubscribeOptionsBuilder();
            for (int i = 0; i < topics.Length; i++)
                builder.WithTopicFilter(topics[i], (MqttQualityOfServiceLevel)qosLevels[i]);
            m_client.SubscribeAsync(builder.Build()).GetAwaiter().GetResult();
            // Always 0, unlike M2Mqtt, which returns the message id of the SUBSCRIBE packet it
            // sent.
            return 0;
        }

        public ushort Unsubscribe(string[] topics)
        {
            MqttClientUnsubscribeOptionsBuilder builder = new MqttClientUnsubscribeOptionsBuilder();
            foreach (string topic in topics)
                builder.WithTopicFilter(topic);
            m_client.UnsubscribeAsync(builder.Build()).GetAwaiter().GetResult();
            // Always 0, unlike M2Mqtt, which returns the message id of the UNSUBSCRIBE packet.
            return 0;
        }
    }
}
