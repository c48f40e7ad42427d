/*
 * Wraps a WirepasMessage in a GenericMessage envelope, serializes it with protobuf and publishes
 * the bytes through the shared MQTT client at exactly-once QoS, without retain.
 */
using RenroRio;
using Google.Protobuf;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace WelvaVia.Mqtt
{
    public class SolviNorPublisher
    {
        public SolviNorPublisher()
        {
        }

        /// <summary>
        /// This function is call to publish a message via MQTT
        /// </summary>
		public bool PublishMessage(string topic, WirepasMessage wirepasMessage)
        {
            byte[] messageToPublish = new GenericMessage()
            {
                Wirepas = wirepasMessage
            }.ToByteArray();

            // Any exception from getting the client or publishing is swallowed and reported only
            // as false. Serialization runs before the try, so its errors still propagate.
            try
            {
                SolviNorClient.getInstance().GetMqttClient().Publish(topic, messageToPublish, MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE, false);
            }
            catch (System.Exception)
            {
                /** Error when publish */
                return false;
            }

            return true;
        }
    }
}
