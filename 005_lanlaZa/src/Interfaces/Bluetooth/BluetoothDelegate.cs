/*
 * Delegate type for handlers told about a newly scanned BleScannedDevice and its sender.
 */
using lanlaZa.Model.Bluetooth;
using System.Runtime.CompilerServices;

namespace lanlaZa.Interfaces.Bluetooth
{
    public delegate void NewDeviceScannedDetected(object sender, BleScannedDevice device);
}
