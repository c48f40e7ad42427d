/*
 * Mutex-guarded buffer of scanned devices. Writers fill it with add, and a reader drains it with
 * getLastValues, which returns everything buffered and empties the buffer. Ui64AbsoluteCounter
 * counts every add ever made and is reset neither by clear nor by draining.
 */
using lanlaZa.Model.Bluetooth;
using System.Collections.Generic;
using System.Threading;

namespace lanlaZa.Controller.Bluetooth
{
    public class BluetoothRingBuffer
    {
        private const int MAX_BUFFER_SIZE = 4000;
        private ulong m_ui64AbsoluteCounter = 0;
        private List<BleScannedDevice> m_bufferBleDevice = new List<BleScannedDevice>();
        private Mutex m_mutex = new Mutex();
        public BluetoothRingBuffer()
        {

        }
        public ulong Ui64AbsoluteCounter { get { return m_ui64AbsoluteCounter; } }

        public void add(BleScannedDevice device)
        {
            if (m_mutex.WaitOne())
            {
                // Trims only when Count exceeds 4000, so the list holds at most 4001 entries: at
                // 4001 an add removes the oldest and appends, staying at 4001.
                if (m_bufferBleDevice.Count > MAX_BUFFER_SIZE)
                {
                    m_bufferBleDevice.RemoveAt(0);
                }
                m_bufferBleDevice.Add(device);
                m_ui64AbsoluteCounter++;

                m_mutex.ReleaseMutex();
            }
        }

        public void clear()
        {
            if (m_mutex.WaitOne())
            {
                m_bufferBleDevice.Clear();
                m_mutex.ReleaseMutex();
            }
        }

        public List<BleScannedDevice> getLastValues()
        {
            var ret = new List<BleScannedDevice>();
            if (m_mutex.WaitOne())
            {
                ret = new List<BleScannedDevice>(m_bufferBleDevice);
                m_bufferBleDevice.Clear();
                m_mutex.ReleaseMutex();
            }
            return ret;
        }
    }
}
