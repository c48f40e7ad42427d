/*
 * Delegate type for handlers receiving a data packet with its broker hostname.
 */
using RenroRio;
using System;

namespace daldeTra.Core.Wirepas.Single.Client
{
    public delegate void WirepasDataReceivedEventHandler(object sender, String brokerhostname, RenroRioDataPacket data);
}
