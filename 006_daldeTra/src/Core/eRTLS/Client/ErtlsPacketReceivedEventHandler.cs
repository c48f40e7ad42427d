/*
 * Delegate type for handlers receiving one eRTLS data packet with sender.
 */
using Ertls;

namespace daldeTra.Core.eRTLS.Client
{
    public delegate void ErtlsPacketReceivedEventHandler(object sender, ErtlsDataPacket packet);
}
