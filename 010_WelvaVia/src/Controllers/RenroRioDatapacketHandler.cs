using System.Collections.Generic;
using RenroRio;

namespace WelvaVia.Controllers
{
    /// <summary>
    /// The packets waiting for each data-flow client. A client no longer registered gets a close
    /// request, which tells it that its data flow was stopped.
    /// </summary>
    public class RenroRioDatapacketHandler
    {
        private static readonly object singletonLock = new object();
        private static RenroRioDatapacketHandler instance = null;

        private readonly Dictionary<string, List<RenroRioDataPacket>> m_queues = new Dictionary<string, List<RenroRioDataPacket>>();

        public static RenroRioDatapacketHandler getInstance()
        {
            lock (singletonLock)
            {
                if (instance == null)
                {
                    instance = new RenroRioDatapacketHandler();
                }
                return instance;
            }
        }

        public void AddClient(string clientId)
        {
            lock (m_queues)
            {
                m_queues[clientId] = new List<RenroRioDataPacket>();
            }
        }

        public void RemoveClient(string clientId)
        {
            lock (m_queues)
            {
                m_queues.Remove(clientId);
            }
        }

        /// <summary>
        /// Queues a packet for the client; nothing is kept for a client not registered.
        /// </summary>
        public void Add(string clientId, RenroRioDataPacket packet)
        {
            lock (m_queues)
            {
                List<RenroRioDataPacket> queue;
                if (m_queues.TryGetValue(clientId, out queue))
                    queue.Add(packet);
            }
        }

        /// <summary>
        /// Takes the packets queued for the client since the last call (never null).
        /// </summary>
        public List<RenroRioDataPacket> GetLast(string clientId)
        {
            lock (m_queues)
            {
                List<RenroRioDataPacket> queue;
                if (!m_queues.TryGetValue(clientId, out queue))
                {
                    return new List<RenroRioDataPacket> { new RenroRioDataPacket { CloseStreamingRequest = new JalnotorCommon.JalnotorCloseStreamingRequest { ClientId = clientId, CloseSteamingRequiered = true } } };
                }
                m_queues[clientId] = new List<RenroRioDataPacket>();
                return queue;
            }
        }
    }
}
