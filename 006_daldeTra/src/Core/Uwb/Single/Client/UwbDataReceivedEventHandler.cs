/*
 * Delegate type for handlers receiving one UWB data packet and sender.
 */
using System;

namespace daldeTra.Core.Uwb.Single.Client
{
    public delegate void UwbDataReceivedEventHandler(object sender, UwbAnchor.JalnotorUwbDataPacket data);
}
