/*
 * Holds one MQTT publish request: the topic, payload bytes, QoS level and retain flag. The
 * parameterless constructor leaves an empty topic, an empty payload and QoS 1.
 */
using System;


namespace WelvaVia.Mqtt.Infos
{
	public class MqttPublishInfo
	{
        public string Pub_topic { get; set; } = string.Empty;
        public byte[] Pub_message { get; set; } = new byte[0];
        /// <summary>
        /// Convert.ToByte(1) gives QoS 1, the at-least-once level.
        /// </summary>
        public byte Pub_qos { get; set; } = Convert.ToByte(1);

        public MqttPublishInfo()
        {
        }

		public MqttPublishInfo(string topic, byte[] message, byte qos, bool retain)
        {
            Pub_topic = topic;
            Pub_message = message;
            Pub_qos = qos;
            Pub_retain = retain;
        }

        public bool Pub_retain { get; set; }
    }
}
