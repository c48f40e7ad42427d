using ElbeTec;
using System;
using System.Collections.Generic;
using System.Linq;

namespace daldeTra.Core.Bluetooth.Interfaces
{
    /// <summary>
    /// Contract for a single BLE microservice. Calls that return uint use 0 for success and any
    /// other value as an error code. The filter given to StartListening decides which packets are
    /// kept for GetScannedDevices. With a null filter, scanning runs unfiltered until
    /// StopListening. SendCommand returns its result as a status code paired with a text. Password
    /// and arguments default to empty strings for commands that need none. StartBluetoothDataFlow
    /// and StopBluetoothDataFlow control notifications separately from the scan.
    /// </summary>
    public interface IBluetoothBase
    {
        /// <summary>
        /// This function starts a scan that filters messages.
        /// Manufacturer IDs have precedence over local names
        /// If bleFilter is null, the library will scan all packets until you call StopListening();
        /// Packets automatically filtered will be stored to be retrieved by GetScannedDevice
        /// </summary>
        /// <param name="bleFilter">Manufacturer IDs or local names to track</param>
        /// <returns>0 → OK, success, else → Otherwise</returns>
        uint StartListening(ElbeTecFilter bleFilter);
        /// <summary>
        /// Returns a list of all the scanned devices
        /// </summary>
        List<ElbeTecScanResultItem> GetScannedDevices();
        /// <summary>
        /// Stops the scanning
        /// </summary>
        uint StopListening();

        /// <summary>
        /// Subscribe to Bluetooth radio notifications
        /// </summary>
        /// <param name="bleFilter">manufacturerID filter</param>
        /// <returns>0 → OK, success, else → Otherwise</returns>
        uint StartBluetoothDataFlow(ElbeTecFilter bleFilter);

        /// <summary>
        /// Unsubscribe from Bluetooth radio notifications
        /// </summary>
        /// <returns>0 → OK, success, else → Otherwise</returns>
        uint StopBluetoothDataFlow();

        /// <summary>
        /// Used to send a command to the devices
        /// </summary>
        /// <param name="macAddress">Mac address pf the device to send command to</param>
        /// <param name="command">Command to execute</param>
        /// <param name="password">Password to send (if needed)</param>
        /// <param name="arguments">Arguments to send (if needed)</param>
        Tuple<uint, string> SendCommand(string macAddress, string command, string password = "", string arguments = "", bool isLongWaitCommand = false);
        
        /// <summary>
        /// Gets the microservice status such as BLE open time, number of commands
        /// sent, numeber of bytes received and so on.
        /// </summary>
        /// <returns>Current microservice status.</returns>
        ElbeTecMicroserviceStatus GetStatusService();

        /// <summary>
        /// Sets user information in microservice database. Extracts the scan results matching database.
        /// </summary>
        /// <param name="description">Description associated to the device.</param>
        /// <param name="informations">Information associated to the device.</param>
        /// <param name="username">User name associated to the device.</param>
        /// <param name="gpscoordinate">GPS coordinates of the device</param>
        uint SetUserInformation(string description, string informations, string username, string gpscoordinate);

        /// <summary>
        /// Gets last log messages
        /// </summary>
        /// <param name="num_last_values_desired">how many elements from the end of log. No negative value for this parameter.</param>
        List<string> getLog(int num_last_values_desired = -1);
    }
}
