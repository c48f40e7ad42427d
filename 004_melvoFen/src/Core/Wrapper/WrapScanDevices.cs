/*
 * Converts one Bluetooth LE scan result into a BleScannedDevice from either of two sources: a
 * Linux Device1Properties object or a Windows advertisement-received event. Both overloads stamp
 * the record with the local time of conversion, not of reception. Both render raw byte buffers as
 * BitConverter hex pairs such as 01-A2-FF. On the Linux path, entries are keyed by UUID, the data
 * lists stay null when a source is empty, and a payload is derived. On the Windows path, both
 * lists are always allocated, manufacturer entries are prefixed with the hex company id, and
 * payload is left unset.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Storage.Streams;
using lanlaZa.Model.Bluetooth;
using Linux.Bluetooth;

namespace melvoFen.Core.Wrapper
{
    public class WrapScanDevices : WrapScanDevicesBase
    {
        public static BleScannedDevice getScannedDevice(Device1Properties rpiObject)
        {
            BleScannedDevice ret = new BleScannedDevice();

            ret.timestamp   = DateTime.Now;
            ret.localname   = rpiObject.Alias;
            ret.macaddress  = rpiObject.Address; 
            ret.rssi        = rpiObject.RSSI;
            // Stays empty unless service data is present below.
            ret.payload     = string.Empty;
     
            if(rpiObject.ServiceData != null && rpiObject.ServiceData.Count > 0)
            {
                ret.hasServiceData        = true;
                ret.serviceData           = new System.Collections.Generic.List<string>();

                foreach (var elem in rpiObject.ServiceData)
                {
                    // Byte arrays are hex-formatted; any other value falls back to ToString, so an
                    // entry's shape depends on the runtime type. Example: key K with bytes {0x01,
                    // 0xA2} gives "UUID:K;Buffer:01-A2".
                    if(elem.Value is byte[])
                    {
                        ret.serviceData.Add("UUID:" + elem.Key + ";Buffer:" + BitConverter.ToString((byte[])elem.Value));
                    }
                    else
                    {
                        ret.serviceData.Add("UUID:" + elem.Key + ";Buffer:" + elem.Value.ToString());
                    }
                }

                // The payload is computed from the formatted strings plus the alias, so it depends
                // on the exact "UUID:..;Buffer:.." text built above.
                ret.payload = lanlaZa.Model.Bluetooth.BlePayloadFormatter.getPayloadFromServiceId(ret.serviceData, ret.localname);
            }

            if(rpiObject.ManufacturerData != null && rpiObject.ManufacturerData.Count > 0)
            {
                ret.hasManufacturerData   = true;
                ret.manufacturerData      = new System.Collections.Generic.List<string>();

                foreach (var elem in rpiObject.ManufacturerData)
                {
                    if(elem.Value is byte[])
                    {
                        ret.manufacturerData.Add(string.Format("UUID:{0};Buffer:{1}", elem.Key, BitConverter.ToString((byte[])elem.Value)));
                    }
                    else
                    {
                        ret.manufacturerData.Add(string.Format("UUID:{0};Buffer:{1}", elem.Key, elem.Value.ToString()));
                    }
                }
            }

            return ret;
        }

        public static BleScannedDevice getScannedDevice(BluetoothLEAdvertisementReceivedEventArgs args)
        {
            BleScannedDevice ret = new BleScannedDevice();

            ret.rssi = args.RawSignalStrengthInDBm;
            ret.localname = args.Advertisement.LocalName;
            // BluetoothAddress is a 48-bit number; X12 pads it to 12 uppercase hex digits, and the
            // lookahead (?!$) adds a colon after every pair except the last. Example:
            // 0x1A2B3C4D5E6F becomes 1A:2B:3C:4D:5E:6F.
            ret.macaddress = Regex.Replace(String.Format("{0:X12}", args.BluetoothAddress), "([0-9A-F]{2})(?!$)", "$1:");
            ret.timestamp = DateTime.Now;

            ret.manufacturerData = new System.Collections.Generic.List<string>();
            ret.hasManufacturerData = false;

            if(args.Advertisement.ManufacturerData.Count > 0)
            {
                ret.hasManufacturerData = true;
                foreach(var elem in args.Advertisement.ManufacturerData)
                {
                    // The buffer is copied into an array of exactly its Length through a
                    // DataReader before formatting, and each reader is disposed after its section.
                    var data = new byte[elem.Data.Length];
                    using (var reader = Windows.Storage.Streams.DataReader.FromBuffer(elem.Data))
                    {
                        reader.ReadBytes(data);
                        // CompanyId is written as unpadded hex, so company 76 with bytes 01 02
                        // gives "0x4C: 01-02".
                        ret.manufacturerData.Add(String.Format("0x{0}: {1}", elem.CompanyId.ToString("X"), BitConverter.ToString(data)));
                    }
                }
            }

            ret.serviceData = new System.Collections.Generic.List<string>();
            ret.hasServiceData = false;

            // DataSections holds every section of the advertisement, and each entry keeps only its
            // hex bytes, without the section's data type.
            if(args.Advertisement.DataSections.Count > 0)
            {
                ret.hasServiceData = true;

                foreach(var elem in args.Advertisement.DataSections)
                {
                    var data = new byte[elem.Data.Length];
                    using (var reader = Windows.Storage.Streams.DataReader.FromBuffer(elem.Data))
                    {
                        reader.ReadBytes(data);
                        ret.serviceData.Add(BitConverter.ToString(data));
                    }
                }
            }

            return ret;
        }
    }
}
