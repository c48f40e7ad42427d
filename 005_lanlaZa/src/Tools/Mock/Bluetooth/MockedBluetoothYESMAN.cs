/*
 * Stands in for the scanner connector: every call returns ERR_OK at once, the async ones as
 * completed tasks. Scans and commands produce nothing. Only the scan filter is kept, so whatever
 * is set can be read back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using lanlaZa.Interfaces.Bluetooth;
using lanlaZa.Model.Bluetooth;
using SyvoMex.Error;

namespace lanlaZa.Tools.Mock.Bluetooth
{
    /// <summary>
    /// A scanner connector without a radio: every call succeeds, nothing is ever scanned, and the
    /// filter is kept as it is set.
    /// </summary>
    public class MockedBluetoothYESMAN : IBluetoothConnector
    {
        /// <summary>
        /// Starts as a default filter, so getScannerFilter returns an object even before any set.
        /// </summary>
        private BleScanFilter m_filter = new BleScanFilter();

        public uint initialize(object obj) { return ErrorServiceHandlerBase.ERR_OK; }
        public uint release(object obj) { return ErrorServiceHandlerBase.ERR_OK; }
        public uint startBluetoothScanner(object obj) { return ErrorServiceHandlerBase.ERR_OK; }
        public Task<uint> startBluetoothScannerAsync(object obj = null) { return Task.FromResult(ErrorServiceHandlerBase.ERR_OK); }
        public List<BleScannedDevice> getLastScannedDevices() { return new List<BleScannedDevice>(); }
        public uint stopBluetoothScanner(object obj) { return ErrorServiceHandlerBase.ERR_OK; }
        public Task<uint> stopBluetoothScannerAsync(object obj = null) { return Task.FromResult(ErrorServiceHandlerBase.ERR_OK); }
        /// <summary>
        /// The filter is stored as given with no check, so setting null makes getScannerFilter
        /// return null.
        /// </summary>
        public uint setScannerFilter(BleScanFilter filter) { m_filter = filter; return ErrorServiceHandlerBase.ERR_OK; }
        public BleScanFilter getScannerFilter() { return m_filter; }
        public Task<uint> connectDeviceAsync(string macAddress) { return Task.FromResult(ErrorServiceHandlerBase.ERR_OK); }
        public Task<uint> disconnectDeviceAsync(object obj = null) { return Task.FromResult(ErrorServiceHandlerBase.ERR_OK); }

        public Task<Tuple<uint, string>> sendCommandAsync(BleConnectedCommand command)
        {
            // Any command, even null, gets ERR_OK and an empty reply.
            return Task.FromResult(new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_OK, string.Empty));
        }
    }
}
