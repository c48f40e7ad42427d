/*
 * Delegate type for handlers that receive Bluetooth data as a string.
 */
using System;

namespace daldeTra.Core.Bluetooth.Single.Client
{
    public delegate void BluetoothDataReceivedEventHandler(object sender, String data);
}
