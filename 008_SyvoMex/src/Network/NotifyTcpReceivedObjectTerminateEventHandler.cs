/*
 * Handler signature that receives as its sender the TcpReceivedObject raising it.
 */
namespace SyvoMex.Network
{
    public delegate void NotifyTcpReceivedObjectTerminateEventHandler(TcpReceivedObject sender);
}
