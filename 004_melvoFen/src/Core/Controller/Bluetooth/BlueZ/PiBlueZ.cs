using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Linux.Bluetooth;

namespace PiBlueZ
{
    /// <summary>
    /// What BluetoothRPi needs of a BlueZ device beyond Linux.Bluetooth: its GATT services and
    /// characteristics as disposable handles, and replies read from notifications.
    /// </summary>
    public static class BlueZExtensions
    {
        /// <summary>
        /// The device the adapter knows at that address, or null.
        /// </summary>
        public static Task<Device> GetDeviceAsync(this IAdapter1 adapter, string macAddress)
        {
            return Linux.Bluetooth.Extensions.AdapterExtensions.GetDeviceAsync(adapter, macAddress);
        }

        /// <summary>
        /// The device's GATT service with that UUID, or null.
        /// </summary>
        public static async Task<Service> GetServiceAsync(this Device device, string uuid)
        {
            IGattService1 service = await Linux.Bluetooth.Extensions.DeviceExtensions.GetServiceAsync(device, uuid);
            return service == null ? null : new Service(service);
        }
    }

    public class Service : IDisposable
    {
        private readonly IGattService1 m_service;

        public Service(IGattService1 service)
        {
            m_service = service;
        }

        public Task<GattService1Properties> GetAllAsync()
        {
            return m_service.GetAllAsync();
        }

        /// <summary>
        /// The service's characteristic with that UUID, or null.
        /// </summary>
        public async Task<Characteristic> GetCharacteristicAsync(string uuid)
        {
            GattCharacteristic characteristic = await Linux.Bluetooth.Extensions.GattExtensions.GetCharacteristicAsync(m_service, uuid);
            return characteristic == null ? null : new Characteristic(characteristic);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A GATT characteristic. Each value it notifies is queued as text (ASCII), so a reply that
    /// comes right after a write is not lost.
    /// </summary>
    public class Characteristic : IDisposable
    {
        private static readonly TimeSpan CONTINUOUS_READ_QUIET_TIME = TimeSpan.FromSeconds(1);

        private readonly GattCharacteristic m_characteristic;
        private readonly Queue<string> m_values = new Queue<string>();
        private TaskCompletionSource<bool> m_valueArrived = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        public Characteristic(GattCharacteristic characteristic)
        {
            m_characteristic = characteristic;
            m_characteristic.Value += onValue;
        }

        private Task onValue(GattCharacteristic sender, GattCharacteristicValueEventArgs e)
        {
            lock (m_values)
            {
                m_values.Enqueue(Encoding.ASCII.GetString(e.Value));
                m_valueArrived.TrySetResult(true);
            }
            return Task.CompletedTask;
        }

        public Task StartNotifyAsync()
        {
            lock (m_values)
            {
                m_values.Clear();
            }
            return m_characteristic.StartNotifyAsync();
        }

        public Task StopNotifyAsync()
        {
            return m_characteristic.StopNotifyAsync();
        }

        public Task WriteValueAsync(byte[] value, Dictionary<string, object> options)
        {
            return m_characteristic.WriteValueAsync(value, options);
        }

        private async Task<string> nextValueAsync(TimeSpan timeout)
        {
            Task arrived;
            lock (m_values)
            {
                if (m_values.Count > 0)
                    return m_values.Dequeue();
                m_valueArrived = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                arrived = m_valueArrived.Task;
            }
            if (await Task.WhenAny(arrived, Task.Delay(timeout)) != arrived)
                return null;
            lock (m_values)
            {
                return m_values.Count > 0 ? m_values.Dequeue() : null;
            }
        }

        /// <summary>
        /// The next value notified, or an empty text when none comes within the timeout.
        /// </summary>
        public async Task<string> ReadValueAsyncEvent(TimeSpan timeout)
        {
            return await nextValueAsync(timeout) ?? string.Empty;
        }

        /// <summary>
        /// Waits for the first value, then joins every value notified until the tag stays quiet
        /// for a second: the reply of a long command.
        /// </summary>
        public async Task<string> ReadContinousValueAsyncEvent()
        {
            StringBuilder reply = new StringBuilder(await nextValueAsync(System.Threading.Timeout.InfiniteTimeSpan));
            string next;
            while ((next = await nextValueAsync(CONTINUOUS_READ_QUIET_TIME)) != null)
            {
                reply.Append(next);
            }
            return reply.ToString();
        }

        public void Dispose()
        {
            m_characteristic.Value -= onValue;
            m_characteristic.Dispose();
        }
    }
}
