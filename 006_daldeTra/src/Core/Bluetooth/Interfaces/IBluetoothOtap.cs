using ElbeTecOtap;

namespace daldeTra.Core.Bluetooth.Interfaces
{
    /// <summary>
    /// Contract for the over-the-air programming service. ConfigureService takes the BLE
    /// microservice address and the serial port of the Nordic chip. The authentication host and
    /// port are optional and default to an empty host and port 0. Operations return a uint
    /// operation code. Otap takes a full path to a .hex file and reflashes by default, because
    /// force_upload_otap_nrf defaults to true.
    /// </summary>
    public interface IBluetoothOtap
    {
        /// <summary>
        /// Handle the configuration of the Bluetooth service
        /// </summary>
        /// <param name="ble_base_hostname">Base hostname of BLE microservice</param>
        /// <param name="ble_base_port">IPV4 listening port of the BLE microservice</param>
        /// <param name="nordic_port_com">Serial port through which Nordic is connected</param>
        /// <param name="authetication_base_hostname">Base hostname of Authentication microservice</param>
        /// <param name="authetication_base_port">IPV4 listening port of the Authentication microservice</param>
        /// <returns>An operation code</returns>
        uint ConfigureService(string ble_base_hostname, uint ble_base_port, string nordic_port_com,
                    string authetication_base_hostname = "", uint authetication_base_port = 0u);

        /// <summary>
        /// Handle the configuration of the Nordic
        /// </summary>
        /// <param name="mac_address">MacAddress of the device to configure</param> 
        /// <param name="password">Password of the device to configure</param> 
        /// <param name="config">Configuration to set on the Nordic</param> 
        /// <param name="value">Value to associate to the configuration to set.</param> 
        /// <returns>An operation code</returns>
        uint ConfigureTag(string mac_address, string password, string config, string value = "");

        /// <summary>
        /// Performs the OTAP of a Nordic chip
        /// </summary>
        /// <param name="mac_address">MacAddress of the device to configure</param> 
        /// <param name="password">Password of the device to configure</param> 
        /// <param name="otap_file_path">Complete path to the file .hex to upalod</param> 
        /// <param name="force_upload_otap_nrf">If true, force the reflashing of the Nordic</param> 
        /// <returns>An operation code</returns>
        uint Otap(string mac_address, string password, string otap_file_path, bool force_upload_otap_nrf = true);

        /// <summary>
        /// Uploads an OTAP file to the OTAP server
        /// </summary>
        /// <param name="file_path">Path of the file to upload. The file should be HEX format.</param>
        /// <returns>An operation result</returns>
        uint UploadOtapFile(string file_path);

        /// <summary>
        /// Returns a plain bool rather than an operation code, so a false result carries no error
        /// detail.
        /// </summary>
        bool CheckOtapReady();
        /// <summary>
        /// Gets the status of the OTAP microservice
        /// </summary>
        /// <returns>An status of the OTAP microservice</returns>
        ElbeTecOtapMicroserviceStatus GetServiceStatus();
    }
}
