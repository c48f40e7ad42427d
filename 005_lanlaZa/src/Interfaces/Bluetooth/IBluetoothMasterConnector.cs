/*
 * Master-scanner contract: starting and stopping a scan each return a status with a list of
 * strings, and results are read as ElbeTecMasterScanResultItem objects or as strings.
 */
using ElbeTec;
using System;
using System.Collections.Generic;

namespace lanlaZa.Interfaces.Bluetooth
{
    public interface IBluetoothMasterConnector
    {
        uint initialize(object obj);
        uint release(object obj);
        Tuple<uint, List<string>> startBluetoothScanner(object obj);
        List<ElbeTecMasterScanResultItem> getLastScannedDevices();
        List<string> getLastJsonScannedDevices();
        Tuple<uint, List<string>> stopBluetoothScanner(object obj);
    }
}
