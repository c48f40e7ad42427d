using System.Collections.Generic;

namespace daldeTra.Core.Bluetooth.Interfaces
{
    /// <summary>
    /// Contract for the master service that coordinates several BLE microservices. A microservice
    /// is registered with AddMicroservice and then addressed by the ID that ListMicroservices
    /// returns; DeleteMicroservice and GetMicroservicesInfos take that ID. The scanner and
    /// data-flow start and stop calls take a list of service IDs, so one call can act on several
    /// microservices. They return 0 on success and an error code otherwise. Starting the scanner
    /// only enables listening: results reach the caller only when polled with getAllScannedDevices,
    /// getLastScannedDevices or getJsonScannedDevices. getLastScannedDevices returns only what
    /// arrived since its previous call, while getAllScannedDevices returns the full set.
    /// getScanningIds returns an empty array when no microservice is scanning.
    /// </summary>
    public interface IBluetoothMaster
    {
        /// <summary>
        /// Add a Bluetooth microservice to list of known microservices
        /// </summary>
        /// <param name="hostname">hostname/IP address of the new service</param>
        /// <param name="port">port of the new service</param>
        /// <param name="username">Username</param>
        /// <param name="login">JALNOTOR login</param>
        /// <param name="password">JALNOTOR password</param>
        System.Tuple<uint, string> AddMicroservice(string hostname, uint port, 
            string username = "", string login = "", string password = "");

        /// <summary>
        /// Deletes microservice from the list of microservices
        /// </summary>
        /// <param name="microservice_id">ID that identifies the microservice. 
        /// This ID can be retrieved from ListMicroservices</param>
        /// <param name="hostname">Hostname filter</param>
        /// <returns>If failure, error message shall be retrieved from the object</returns>
        uint DeleteMicroservice(string microservice_id, string hostname = "");

        /// <summary>
        /// Lists all the microservices.
        /// </summary>
        /// <returns>List of the known microservices</returns>
        JalnotorCommon.JalnotorMicroserviceListResult ListMicroservices();

        /// <summary>
        /// Get informations about one microservice
        /// </summary>
        /// <param name="microservice_id">ID identifying the microservice. Could be obtain by calling ListMicroservices API service.</param>
        /// <returns>Microservice informations</returns>
        JalnotorCommon.JalnotorMicroserviceListResult GetMicroservicesInfos(string microservice_id);

        /// <summary>
        /// Start a Bluetooth scanner. This will only enable the listening. 
        /// Detected/received packets will be sent only after retrieving them 
        /// with getAllScannedDevices or getLastScannedDevices methods
        /// </summary>
        /// <param name="bleFilter">filter BLE packets</param>
        /// <param name="startServiceIds">Services to start</param>
        /// <returns>Result of the operation. 0: ok, other: error code</returns>
        uint startBluetoothScanner(ElbeTec.ElbeTecFilter bleFilter, List<string> startServiceIds);


        /// <summary>
        /// Returns a list of all scan results
        /// </summary>
        /// <returns>List of scan results</returns>
        List<ElbeTec.ElbeTecScanResultItem> getAllScannedDevices();

        /// <summary>
        /// Returns a list of all scan results since the latest Last_scanned_devices call
        /// </summary>
        /// <returns>List of scan results</returns>
        List<ElbeTec.ElbeTecMasterScanResultItem> getLastScannedDevices();

        /// <summary>
        /// Returns a list of all scan results in JSON format
        /// </summary>
        /// <returns>List of scan results in JSON format</returns>
        List<string> getJsonScannedDevices();

        /// <summary>
        /// Stop the input scanner
        /// </summary>
        /// <param name="stopServiceIds">Services to stop</param>
        /// <returns>Result of the operation. 0: ok, other: error code</returns>
        uint stopBluetoothScanner(List<string> stopServiceIds);

        /// <summary>
        /// Start a Bluetooth scanner. This will only enable the listening. 
        /// Detected/received packets will be sent only after retrieving them 
        /// with getAllScannedDevices or getLastScannedDevices methods
        /// </summary>
        /// <param name="startServiceIds">Services to start</param>
        /// <returns>Result of the operation. 0: ok, other: error code</returns>
        uint startBluetoothDataFlow(ElbeTec.ElbeTecFilter bleFilter, List<string> startServiceIds);

        /// <summary>
        /// Stop the input scanner
        /// </summary>
        /// <param name="stopServiceIds">Services to stop</param>
        /// <returns>Result of the operation. 0: ok, other: error code</returns>
        uint stopBluetoothDataFlow(List<string> stopServiceIds);

        /// <summary>
        /// Gets scanning ids
        /// </summary>
        /// <returns>Scanning ids. Empty if no ble microservices was scanning.</returns>
        string[] getScanningIds();

        /// <summary>
        /// Get the status of BLE master microservice. Only returns status value.
        /// </summary>
        /// <returns>status value</returns>
        ElbeTec.ElbeTecMasterMicroserviceStatus getServiceStatus();
    }
}
