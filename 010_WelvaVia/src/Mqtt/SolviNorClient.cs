using System;
using jalnotorMicroservicesGrpc.Constant;
using uPLibrary.Networking.M2Mqtt;

namespace WelvaVia.Mqtt
{
    /// <summary>
    /// The service's own MQTT connection, the one packets are published through: on the broker the
    /// last data flow subscribed to, else on the local broker (MQTT's port 1883).
    /// </summary>
    public class SolviNorClient
    {
        public const int DEFAULT_MQTT_PORT = 1883;

        private static readonly object singletonLock = new object();
        private static SolviNorClient instance = null;

        private MqttClient m_client;
        private string m_strHost = JalnotorGrpcConstants.DEFAULT_LOCALHOST;
        private int m_iPort = DEFAULT_MQTT_PORT;

        public static SolviNorClient getInstance()
        {
            lock (singletonLock)
            {
                if (instance == null)
                {
                    instance = new SolviNorClient();
                }
                return instance;
            }
        }

        /// <summary>
        /// Publishes from now on through that broker.
        /// </summary>
        public void UseBroker(string host, int port)
        {
            lock (singletonLock)
            {
                if (m_client != null && (host != m_strHost || port != m_iPort))
                {
                    if (m_client.IsConnected)
                        m_client.Disconnect();
                    m_client = null;
                }
                m_strHost = host;
                m_iPort = port;
            }
        }

        /// <summary>
        /// The connection, connected again when it dropped.
        /// </summary>
        public MqttClient GetMqttClient()
        {
            lock (singletonLock)
            {
                if (m_client == null || !m_client.IsConnected)
                {
                    m_client = new MqttClient(m_strHost, m_iPort);
                    m_client.Connect("welvavia-publisher-" + Guid.NewGuid().ToString("N"));
                }
                return m_client;
            }
        }
    }
}
