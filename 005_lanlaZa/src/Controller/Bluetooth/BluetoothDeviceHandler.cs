/*
 * Keeps the latest reading for each MAC address and raises evNewValueAvailable when a device is
 * first seen or its CSV form changes. push ignores readings with an rssi of 0 or an empty MAC,
 * updates the stored device for a known MAC and adds unknown ones. clear forgets them all, so
 * every device counts as new again.
 */
using lanlaZa.Model.Bluetooth;
using System.Collections.Generic;

namespace lanlaZa.Controller.Bluetooth
{
    public delegate void NewValueIncomingEventHandler(object sender, BleScannedDevice device);

    public class BluetoothDeviceHandler
    {
        private Dictionary<string, BleScannedDevice> m_tagHandler = new Dictionary<string, BleScannedDevice>();

        public event NewValueIncomingEventHandler evNewValueAvailable;
        public bool bHandlerEventAssociated = false;

        public BluetoothDeviceHandler()
        {
        }
        public bool push(BleScannedDevice device)
        {
            try
            {
                // only push non empty device
                if ((device.rssi == 0) || (device.macaddress == string.Empty))
                {
                   return false;
                }
                // refresh the Device values
                bool isNewDetectedDevice = true;
                if (m_tagHandler.ContainsKey(device.macaddress))
                {
                    // check the new value
                    if (m_tagHandler[device.macaddress].getCsv().Equals(device.getCsv()))
                    {
                        isNewDetectedDevice = false;
                    }
                    m_tagHandler[device.macaddress].update(device);
                }
                else
                {
                    m_tagHandler.Add(device.macaddress, device);
                }

                if (isNewDetectedDevice)
                {
                    evNewValueAvailable?.Invoke(this, device);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void clear()
        {
            m_tagHandler.Clear();
        }
    }
}
