/*
 * Operations a Bluetooth connector offers: starting and stopping a scan, reading scan results,
 * sending a command to a MAC address, service status, user information and log lines, with status
 * reported as uint codes.
 */
using ElbeTec;
using System;
using System.Collections.Generic;

namespace lanlaZa.Interfaces.Bluetooth.Common
{
    public interface IBluetoothBase
    {
        uint StartListening(ElbeTecFilter bleFilter);
        List<ElbeTecScanResultItem> GetScannedDevices();
        uint StopListening();
        Tuple<uint, string> SendCommand(string macAddress, string command, string password = "", string arguments = "", bool isLongWaitCommand = false);
        ElbeTecMicroserviceStatus GetStatusService();
        uint SetUserInformation(string description, string informations, string username, string gpscoordinate);
        List<string> getLog(int num_last_values_desired = -1);
    }
}
