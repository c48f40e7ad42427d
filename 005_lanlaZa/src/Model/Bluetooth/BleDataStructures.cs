/*
 * Holds a set of scan-filter settings and the record of one scanned device. A filter can be
 * deep-copied from another. A device record can be refreshed in place from a newer record of the
 * same kind, and then written out as one CSV row.
 */
using System;
using System.Collections.Generic;

namespace lanlaZa.Model.Bluetooth
{
    public class BleScanFilter
    {
        public enum enuScanFilterType{
            no_filter=0,
            contain_string,
            match_white_list,
            maximum_rssi,
            manufacturer_data_only,
        }

        public enuScanFilterType filter_type;
        public string filter_local{get; set;}
        public Dictionary<string,string> filters_white_list_accepted {get;set;}
        public int maximum_rssi {get;set;}

        public BleScanFilter(){}

        /// <summary>
        /// Copies the scalar settings directly. The whitelist is rebuilt as a new dictionary
        /// holding the same entries, so later edits to either filter's dictionary don't affect the
        /// other. If the source has no dictionary, the copy's stays null.
        /// </summary>
        public BleScanFilter(BleScanFilter filter){
            this.filter_type=filter.filter_type;
            this.filter_local = filter.filter_local;
            this.maximum_rssi = filter.maximum_rssi;
            
            if (filter.filters_white_list_accepted != null){
                this.filters_white_list_accepted = new Dictionary<string, string>();
                foreach(KeyValuePair<string, string> kvp in filter.filters_white_list_accepted){
                    this.filters_white_list_accepted.Add(kvp.Key, kvp.Value);
                }
            }

        }
    }

    public class BleScannedDevice
    {
        public int rssi {get;set;}
        public string localname {get;set;}
        public string macaddress {get;set;}
        public List<string> serviceData {get;set;}
        public List<string> manufacturerData {get;set;}
        public bool hasServiceData=false;
        public bool hasManufacturerData=false;
        /// <summary>
        /// Defaults to local creation time. update() replaces it with the incoming record's value.
        /// </summary>
        public DateTime timestamp = DateTime.Now;
        public string payload {get;set;}

        private const string SEP_CSV=";";

        public BleScannedDevice(){

        }

        /// <summary>
        /// Timestamp, rssi, name, address and payload are always overwritten, even with null. The
        /// two lists are replaced with fresh copies only when the incoming list is non-empty. An
        /// incoming null or empty list therefore keeps the earlier list and its flag. Once a has…
        /// flag is set, this method never clears it.
        /// </summary>
        public void update(BleScannedDevice device){
            timestamp = device.timestamp;
            rssi = device.rssi;
            localname = device.localname;
            macaddress = device.macaddress;

            if (device.serviceData != null && device.serviceData.Count > 0){
                hasServiceData = true;
                serviceData = new List<string>();
                foreach(String serviceId in device.serviceData){
                    serviceData.Add(serviceId);
                }
            }

            if (device.manufacturerData != null && device.manufacturerData.Count > 0){
                hasManufacturerData = true;
                manufacturerData = new List<string>();
                foreach(String manufacturerId in device.manufacturerData){
                    manufacturerData.Add(manufacturerId);
                }
            }

            payload=device.payload;
        }

        public string getCsv(){
            // Writes address, name, rssi and timestamp in that order, each followed by ";", so the
            // row ends with a separator. The timestamp is day-first with milliseconds. The lists
            // and payload are not part of the row.
            return macaddress+SEP_CSV+localname+SEP_CSV+rssi.ToString()+SEP_CSV+timestamp.ToString("dd/MM/yyyy HH:mm:ss.fff")+SEP_CSV;
        }
    }
}
