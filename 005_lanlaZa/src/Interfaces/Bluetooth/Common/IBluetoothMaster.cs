/*
 * Declares the Bluetooth master microservice contract. It registers, deletes and lists remote
 * microservices by hostname, port and id. It starts and stops scanning and data flow for a chosen
 * list of service ids, each call returning a uint code. It exposes scan results as full, latest or
 * JSON lists, and reports scanning ids and overall status.
 */
using JalnotorCommon;

using ElbeTec;

using System;
using System.Collections.Generic;

namespace lanlaZa.Interfaces.Bluetooth.Common
{
    /// <summary>
    /// Interface for the Bluetooth Master microservice.
    /// </summary>
    public interface IBluetoothMaster
    {
        //CreationMethods
        public Tuple<uint, string> AddMicroservice(string hostname, uint port, string username = "", string login = "", string password = "");
        /// <summary>
        /// Only microservice_id is required; hostname defaults to an empty string.
        /// </summary>
        public uint DeleteMicroservice(string microservice_id, string hostname = "");
        public JalnotorMicroserviceListResult ListMicroservices();
        public JalnotorMicroserviceListResult GetMicroservicesInfos(string microservice_id);

        //Scanner Services
        public uint startBluetoothScanner(ElbeTecFilter bleFilter, List<string> startServiceIds);
        public List<ElbeTecScanResultItem> getAllScannedDevices();
        public List<ElbeTecMasterScanResultItem> getLastScannedDevices();
        public List<string> getJsonScannedDevices();

        /// <summary>
        /// Stopping takes its own id list, independent of the ids passed when starting.
        /// </summary>
        public uint stopBluetoothScanner(List<string> stopServiceIds);

        //DataFLow Services
        public uint startBluetoothDataFlow(ElbeTecFilter bleFilter, List<string> startServiceIds);
        public uint stopBluetoothDataFlow(List<string> stopServiceIds);

        //Status
        public string[] getScanningIds();
        public ElbeTecMasterMicroserviceStatus getServiceStatus();

    }
}
