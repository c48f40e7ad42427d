/*
 * Bluetooth scanner and device-link contract. initialize and release take an untyped object, and
 * scanning starts and stops either synchronously or as tasks that yield a status. Results come
 * back as BleScannedDevice lists, a BleScanFilter can be set and read, and a device is connected
 * by MAC address and sent a BleConnectedCommand that returns a status with text.
 */
using lanlaZa.Configuration;
using lanlaZa.Model.Bluetooth;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanlaZa.Interfaces.Bluetooth
{
    public interface IBluetoothConnector
    {
        uint initialize(object obj);
        uint release(object obj);
        uint startBluetoothScanner(object obj);
        Task<uint> startBluetoothScannerAsync(object obj = null);
        List<BleScannedDevice> getLastScannedDevices();
        uint stopBluetoothScanner(object obj);
        Task<uint> stopBluetoothScannerAsync(object obj = null);
        uint setScannerFilter(BleScanFilter filter);
        BleScanFilter getScannerFilter();
        Task<uint> connectDeviceAsync(string macAddress);
        Task<uint> disconnectDeviceAsync(object obj = null);
        Task<Tuple<uint, string>> sendCommandAsync(BleConnectedCommand command);
    }
}
