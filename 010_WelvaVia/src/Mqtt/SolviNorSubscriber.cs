/*
 * Keeps one MQTT connection per data-flow client, keyed by client id, and copies every message on
 * that client's broker into the queue RenroRioDatapacketHandler holds for the client. Subscribe
 * replaces the client's earlier connection and then points SolviNorClient's publishing at the same
 * broker. Unsubscribe removes the connection.
 */
using System.Collections.Generic;
using Google.Protobuf;
using RenroRio;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using WelvaVia.Controllers;
using WelvaVia.Mqtt.Infos;

namespace WelvaVia.Mqtt
{
    /// <summary>
    /// One MQTT subscription per data-flow client, on the broker its request names: every message
    /// published there ("#") becomes a RenroRioDataPacket in that client's queue.
    /// </summary>
    public class SolviNorSubscriber
    {
        private readonly Dictionary<string, MqttClient> m_subscriptions = new Dictionary<string, MqttClient>();

        public SolviNorSubscriber()
        {
        }

        public void Subscribe(RenroRioDataRequest request)
        {
            string clientId = request.Request.ClientId;
            MqttClient client = new MqttClient(request.BrokerAdress, (int)request.BrokerPort);
            // The handler is attached before the subscription is made, so no message is lost.
            // Packets are kept only if the client was registered with AddClient.
            client.MqttMsgPublishReceived += (sender, e) =>
            {
                RenroRioDatapacketHandler.getInstance().Add(clientId, new RenroRioDataPacket { Topic = e.Topic, Payload = ByteString.CopyFrom(e.Message) });
            };
            client.Connect("welvavia-" + clientId);
            client.Subscribe(new string[] { "#" }, new byte[] { MqttMsgBase.QOS_LEVEL_AT_LEAST_ONCE });

            lock (m_subscriptions)
            {
                MqttClient previous;
                // A repeat Subscribe for the same client closes the earlier connection, so at most
                // one connection stays per client id.
                if (m_subscriptions.TryGetValue(clientId, out previous) && previous.IsConnected)
                    previous.Disconnect();
                m_subscriptions[clientId] = client;
            }
            SolviNorClient.getInstance().UseBroker(request.BrokerAdress, (int)request.BrokerPort);
        }

        public void Unsubscribe(MqttSubscribeInfo info, string[] topics)
        {
            MqttClient client;
            lock (m_subscriptions)
            {
                // An unknown client id returns without doing anything; the removal runs under the
                // lock, and the disconnect runs after the lock is released.
                if (!m_subscriptions.TryGetValue(info.Client_Id, out client))
                    return;
                m_subscriptions.Remove(info.Client_Id);
            }
            if (client.IsConnected)
            {
                client.Unsubscribe(topics);
                client.Disconnect();
            }
        }
    }
}
