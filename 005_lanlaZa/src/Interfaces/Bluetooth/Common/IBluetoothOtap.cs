/*
 * Declares the OTAP microservice contract: configuring tags and the service's base and
 * authentication endpoints, uploading an OTAP file, running OTAP on a tag by MAC address and
 * password, and reporting readiness and status.
 */
using System;

using ElbeTecOtap;

namespace lanlaZa.Interfaces.Bluetooth.Common
{
    /// <summary>
    /// Interface for the Bluetooth OTAP microservice.
    /// </summary>
    public interface IBluetoothOtap
    {
        public uint ConfigureTag(string mac_address, string password, string config, string value = "");

        public uint ConfigureService(string ble_base_hostname, uint ble_base_port, string nordic_port_com, string authetication_base_hostname = "", uint authetication_base_port = 0);
        /// <summary>
        /// force_upload_otap_nrf is true unless the caller passes false.
        /// </summary>
        public uint Otap(String mac_address, String password, String otap_file_path, bool force_upload_otap_nrf = true);
        public uint UploadOtapFile(string file_path);
        public bool CheckOtapReady();

        public ElbeTecOtapMicroserviceStatus GetServiceStatus();
    }
}
