/*
 * Builds one protocol scan item from a scanned device: null strings become empty ones, and service
 * and manufacturer data are copied only when present.
 */
using System;
using ElbeTec;
using lanlaZa.Model.Bluetooth;

namespace melvoFen.Core.Wrapper
{
    /// <summary>
    /// Turns a scanned device into the item the service sends; the timestamp travels as Unix
    /// milliseconds.
    /// </summary>
    public class WrapScanDevicesBase
    {
        public static ElbeTecScanResultItem getScanDeviceGrpc(BleScannedDevice device)
        {
            // DateTimeOffset takes its offset from the DateTime's Kind: Utc gives zero, while
            // Local or Unspecified use the machine's local offset.
            ElbeTecScanResultItem item = new ElbeTecScanResultItem
            {
                MacAddress = device.macaddress ?? string.Empty,
                LocalName = device.localname ?? string.Empty,
                Rssi = device.rssi,
                Timestamp = new DateTimeOffset(device.timestamp).ToUnixTimeMilliseconds(),
                Payload = device.payload ?? string.Empty
            };
            if (device.serviceData != null)
                item.ServiceData.AddRange(device.serviceData);
            if (device.manufacturerData != null)
                item.ManufacturerData.AddRange(device.manufacturerData);
            return item;
        }
    }
}
