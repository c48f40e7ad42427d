/*
 * Delegate type for handlers receiving one scanned Bluetooth packet with sender.
 */
using ElbeTec;
using System;

namespace daldeTra.Core.Bluetooth.Single.Client
{
    public delegate void BluetoothPacketReceivedEventHandler(object sender, ElbeTecScanResultItem packet);
}
