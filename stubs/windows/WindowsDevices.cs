// Stand-ins for device APIs these machines lack: Windows' WinRT Bluetooth LE advertisement watcher
// and DataReader, and MbientLab.Warble's GATT client. Only the members 004's Windows back end
// calls. There is no radio: the watcher never receives an advertisement and no device connects.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    public sealed class DataReader : IDisposable
    {
        private readonly IBuffer m_buffer;

        private DataReader(IBuffer buffer) { m_buffer = buffer; }

        public static DataReader FromBuffer(IBuffer buffer) { return new DataReader(buffer); }

        /// <summary>
        /// Only the length is checked and value keeps its contents, unlike WinRT's DataReader,
        /// which copies the buffer's bytes into value.
        /// </summary>
        public void ReadBytes(byte[] value)
        {
            if (value.Length > m_buffer.Length)
                throw new ArgumentOutOfRangeException(nameof(value));
        }

        public void Dispose() { }
    }
}

namespace Windows.Devices.Bluetooth.Advertisement
{
    public sealed class BluetoothLEManufacturerData
    {
        public ushort CompanyId { get; set; }
        public IBuffer Data { get; set; }
    }

    public sealed class BluetoothLEAdvertisementDataSection
    {
        public IBuffer Data { get; set; }
    }

    public sealed class BluetoothLEAdvertisement
    {
        public string LocalName { get; set; } = string.Empty;
        public IList<BluetoothLEManufacturerData> ManufacturerData { get; } = new List<BluetoothLEManufacturerData>();
        public IList<BluetoothLEAdvertisementDataSection> DataSections { get; } = new List<BluetoothLEAdvertisementDataSection>();
    }

    public sealed class BluetoothLEAdvertisementReceivedEventArgs
    {
        public short RawSignalStrengthInDBm { get; set; }
        public ulong BluetoothAddress { get; set; }
        public BluetoothLEAdvertisement Advertisement { get; set; } = new BluetoothLEAdvertisement();
    }

    public sealed class BluetoothLEAdvertisementWatcher
    {
        public event Windows.Foundation.TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementReceivedEventArgs> Received;

        public void Start() { }

        public void Stop() { }
    }
}

namespace MbientLab.Warble
{
    public class GattChar
    {
        public Task EnableNotificationsAsync() { return Task.CompletedTask; }
        public Task DisableNotificationsAsync() { return Task.CompletedTask; }
        public Task WriteWithoutResponseAsync(byte[] value) { return Task.CompletedTask; }
        public Task<byte[]> ReadAsync() { return Task.FromResult(new byte[0]); }
    }

    public class Gatt
    {
        public Gatt(string mac, string hci, string addrType) { }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Completes without connecting, so IsConnected stays false, whereas Warble's ConnectAsync
        /// opens the link to the device.
        /// </summary>
        public Task ConnectAsync() { return Task.CompletedTask; }
        public bool ServiceExists(string uuid) { return false; }
        public GattChar FindCharacteristic(string uuid) { return null; }
        public void Disconnect() { IsConnected = false; }
    }
}
