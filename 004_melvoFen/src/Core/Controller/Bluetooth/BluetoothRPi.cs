/*
 * Connects the service to a Bluetooth LE adapter over the system D-Bus and runs two jobs: a
 * background scan that keeps refreshing a shared device list, and a link to one peripheral that
 * exchanges text commands through two GATT characteristics. initialize must run first, because it
 * creates the adapter proxy that the scan and connect paths use; release clears it again. The scan
 * runs on its own thread and is steered by a mutex-guarded running flag, which the start method
 * sets before launching the thread and the stop method clears before waiting for it.
 * connectDeviceAsync caches the device, the service and the two characteristics in fields;
 * sendCommandAsync needs all of them, and disconnectDeviceAsync disposes and clears the service
 * and characteristics. Most methods log failures and turn them into numeric codes instead of
 * throwing.
 */
using Linux.Bluetooth;
using SyvoMex.Error;
using SyvoMex.Log;
using melvoFen.Core.Configuration;
using melvoFen.Core.Wrapper;
using lanlaZa.Interfaces.Bluetooth;
using lanlaZa.Model.Bluetooth;
using PiBlueZ;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Tmds.DBus;

namespace melvoFen.Core.Controller.Bluetooth
{
    /// <summary>
    /// Holds one adapter proxy and at most one current device at a time; the fields below are
    /// instance state shared by the public methods, and only the scan flag is guarded by the mutex.
    /// </summary>
    public class BluetoothRPi : IBluetoothConnector
    {
        private bool m_bHideAdditionnalDebugInfos = true;
        private const int MAX_RELOAD_PERIOD_MS = 2000;

        /// <summary>
        /// Set by startBluetoothScannerAsync and polled by stopBluetoothScannerAsync; it stays null
        /// until the first scan starts.
        /// </summary>
        Thread thRunningAdvertisingAcquisition;
        /// <summary>
        /// Guards only m_bAcquisitionStateRunning, which the scan thread reads while callers on
        /// other threads write it.
        /// </summary>
        Mutex mutex = new Mutex();
        /// <summary>
        /// True while the scan loop should keep going; the loop reads it after each pass, so
        /// clearing it ends the scan within one pass plus the 50 ms pause.
        /// </summary>
        bool m_bAcquisitionStateRunning = false;

        /// <summary>
        /// Created by initialize and cleared by release; while it is null the scanner methods
        /// return ERR_BLUEZ_WRONG_ADAPTER.
        /// </summary>
        IAdapter1 adapter = null;
        /// <summary>
        /// Overwritten by each connectDeviceAsync call, with null when the address lookup finds
        /// nothing, and read by sendCommandAsync and disconnectDeviceAsync.
        /// </summary>
        Device currentDevice = null;
        /// <summary>
        /// The service and its two characteristics are filled by connectDeviceAsync and stay null
        /// when the peripheral lacks them; sendCommandAsync writes only when both characteristics
        /// are present.
        /// </summary>
        Service nordicService = null;
        Characteristic nordicTxCharacteristic = null;
        Characteristic nordicRxCharacteristic = null;
        /// <summary>
        /// Never filled in; the scan loop keeps each pass's devices in a local list.
        /// </summary>
        List<IDevice1> m_scannedDevices = new List<IDevice1>();

        private static string adapterName = "hci0";
        /// <summary>
        /// Built per instance from the static name, giving "/org/bluez/hci0"; the adapter proxy is
        /// created at this path, and the scan loop filters device paths by that proxy's path.
        /// </summary>
        private string adapterObjectPath = "/org/bluez/" + adapterName;

        /// <summary>
        /// Creates the adapter proxy on the system bus; the argument is unused. An exception is
        /// logged as critical and the method then carries on to the success log and returns ERR_OK,
        /// so only a null proxy yields an error code.
        /// </summary>
        public uint initialize(object obj)
        {

            try
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[initialize]\tTrying to initialize : '" + adapterName + "'", EnuLogLevel.Info));

                adapter = Connection.System.CreateProxy<IAdapter1>("org.bluez", (ObjectPath)adapterObjectPath);

                if (adapter == null)
                {
                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[initialize]\tBluetooth adapter '" + adapterName + "' not found.", EnuLogLevel.Error));
                    return ErrorServiceHandlerBase.ERR_BLUEZ_WRONG_ADAPTER;
                }

            }
            catch (System.Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[initialize]\tScanning adapter exception : " + e.Message, EnuLogLevel.Critical));
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[initialize]\tAdapter : '" + adapterName + "' innitialized with SUCCESS", EnuLogLevel.Info));

            return ErrorServiceHandlerBase.ERR_OK;
        }

        /// <summary>
        /// Drops the bus connection and the adapter; the argument is unused and the result is
        /// ERR_OK even when disposing throws.
        /// </summary>
        public uint release(object obj)
        {

            try
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[release]\tTrying to initialize : '" + adapterName + "'", EnuLogLevel.Info));

                // Disposes the system bus connection that every proxy in this class goes through,
                // then nulls the adapter so the scanner methods report ERR_BLUEZ_WRONG_ADAPTER.
                Connection.System.Dispose();
                adapter = null;
            }
            catch (System.Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[release]\tScanning adapter exception : " + e.Message, EnuLogLevel.Critical));
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[release]\tAdapter : '" + adapterName + "' released with SUCCESS", EnuLogLevel.Info));

            return ErrorServiceHandlerBase.ERR_OK;
        }


        /// <summary>
        /// Looks up the device by address on the adapter, connects, then caches the service and its
        /// two characteristics for sendCommandAsync. Any exception returns
        /// ERR_BLUETOOTH_CONNECT_DEVICE_FAILED; a missing service or characteristic is only logged
        /// and the method still returns ERR_OK.
        /// </summary>
        public async Task<UInt32> connectDeviceAsync(string macAddress)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[connectDeviceAsync]\tTrying to connect to mac address: '" + macAddress + "'", EnuLogLevel.Info));
            try
            {
                currentDevice = await adapter.GetDeviceAsync(macAddress);

                // A null result returns ERR_BLUEZ_CONNECT_MAC_NOT_FOUND before any connect attempt
                // and leaves currentDevice null, so sendCommandAsync then returns its send error.
                if (currentDevice == null)
                {
                    Console.WriteLine("[BluetoothRPi]\t[connectDeviceAsync]\tBluetooth peripheral with address '" + macAddress + "' not found.");
                    return await Task.FromResult(ErrorServiceHandlerBase.ERR_BLUEZ_CONNECT_MAC_NOT_FOUND);
                }

                Device1Properties deviceProperties = await currentDevice.GetAllAsync();

                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[connectDeviceAsync]\tConnecting to " + deviceProperties.Address + "...", EnuLogLevel.Debug));
                // The properties read just above serve only the log line; the connection itself
                // goes through the device proxy.
                await currentDevice.ConnectAsync();

                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[connectDeviceAsync]\tConnected.", EnuLogLevel.Debug));

                // Get the services of this device

                string[] serviceUUIDs = await currentDevice.GetUUIDsAsync();

                printServicesUUIDs(serviceUUIDs);

                //  Check if device has Nordic UART service
                nordicService = await currentDevice.GetServiceAsync("6e400001-b5a3-f393-e0a9-e50e24dcca9e");

                // Each lookup below that finds nothing is logged at Info level, leaves its field
                // as it was and still ends in ERR_OK, so a caller learns of it only when
                // sendCommandAsync returns ERR_BLUEZ_SEND_COMMAND_ERROR.
                if (nordicService != null)
                {

                    GattService1Properties gp = await nordicService.GetAllAsync();
                    if (gp != null)
                    {

                        printServiceInformations(gp);

                        // Tx is the characteristic sendCommandAsync writes to and Rx the one it
                        // reads replies from.
                        nordicTxCharacteristic = await nordicService.GetCharacteristicAsync("6e400002-b5a3-f393-e0a9-e50e24dcca9e");
                        nordicRxCharacteristic = await nordicService.GetCharacteristicAsync("6e400003-b5a3-f393-e0a9-e50e24dcca9e");

                        if (nordicTxCharacteristic != null || nordicRxCharacteristic != null)
                        {

                            printCharacteristicInformations(nordicTxCharacteristic);
                            printCharacteristicInformations(nordicRxCharacteristic);
                        }
                        else
                        {
                            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[connectDeviceAsync]\tNo Characteristic Nordic UART Tx and Rx Found.", EnuLogLevel.Info));
                        }
                    }
                    else
                    {
                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[connectDeviceAsync]\tNo Service Properties Nordic UART Found", EnuLogLevel.Info));
                    }
                }
                else
                {
                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[connectDeviceAsync]\tNo Service Nordic UART Found", EnuLogLevel.Info));
                }

            }
            catch (System.Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Conection adapter exception : " + e.Message, EnuLogLevel.Critical));
                // Task.FromResult wraps an already known code, so awaiting it just yields that
                // value.
                return await Task.FromResult(ErrorServiceHandlerBase.ERR_BLUETOOTH_CONNECT_DEVICE_FAILED);
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[connectDeviceAsync]\tLeaving connection function with SUCCESS", EnuLogLevel.Info));

            return await Task.FromResult(ErrorServiceHandlerBase.ERR_OK);
        }

        /// <summary>
        /// Releases the cached service and characteristics before disconnecting the device; the
        /// argument is unused. currentDevice itself is kept, so a later sendCommandAsync is refused
        /// because the characteristics are now null. Exceptions are logged and the result is always
        /// ERR_OK.
        /// </summary>
        public async Task<UInt32> disconnectDeviceAsync(object obj)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[disconnectDevice]\tTrying to disconnect from the current device.", EnuLogLevel.Info));

            try
            {
                // With no device set, nothing is disposed and the method goes straight to the
                // success log.
                if (currentDevice != null)
                {
                    // Fields are nulled right after disposal so the null check in sendCommandAsync
                    // rejects them instead of using disposed objects.
                    nordicRxCharacteristic?.Dispose();
                    nordicTxCharacteristic?.Dispose();
                    nordicRxCharacteristic = null;
                    nordicTxCharacteristic = null;

                    nordicService?.Dispose();
                    nordicService = null;
                    await currentDevice.DisconnectAsync();
                }

            }
            catch (System.Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[disconnectDevice]\t exception occurs while disconnecting from device : " + e.Message, EnuLogLevel.Critical));
            }

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[disconnectDevice]\tLeaving disconnect function with SUCCESS", EnuLogLevel.Info));

            return await Task.FromResult(ErrorServiceHandlerBase.ERR_OK);
        }

        /// <summary>
        /// Sends one text command and returns the code together with the reply text, which is empty
        /// unless a read completed. Needs a device and both characteristics cached by
        /// connectDeviceAsync; otherwise it returns ERR_BLUEZ_SEND_COMMAND_ERROR without writing
        /// anything.
        /// </summary>
        public async Task<Tuple<UInt32, String>> sendCommandAsync(lanlaZa.Model.Bluetooth.BleConnectedCommand command)
        {
            UInt32 errorCode = ErrorServiceHandlerBase.ERR_OK;
            string resultCommandTag = string.Empty;

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[sendCommandAsync]\tTrying to sendCommandAsync for the current device.", EnuLogLevel.Info));

            try
            {
                if (currentDevice != null && nordicRxCharacteristic != null && nordicTxCharacteristic != null)
                {
                    // Notifications on Rx are turned on before the write, so they are already
                    // active when the peripheral answers.
                    await nordicRxCharacteristic.StartNotifyAsync();

                    string request = command.command;
                    // Parts are joined by single spaces: command "status", password "pw" and
                    // arguments "" give "status pw " with a trailing space, which is sent as is.
                    request = request + " " + command.password;
                    request = request + " " + command.arguments;

                    // The log line leaves the password out.
                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(">>>>Write command " + command.command + " " + command.arguments, EnuLogLevel.Debug));
                    // ASCII encoding turns every character outside that range into '?', so the
                    // peripheral receives only 7-bit bytes.
                    byte[] writeByte = Encoding.ASCII.GetBytes(request);
                    var options = new Dictionary<string, object>();
                    await nordicTxCharacteristic.WriteValueAsync(writeByte, options);

                    // Short commands wait for one notification with a 10-second limit; long-wait
                    // commands use the continuous read, which is given no limit here.
                    if (!command.isLongWaitCommand)
                    {
                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(">>>>Wait Notifying Event ReadAsync", EnuLogLevel.Debug));
                        resultCommandTag = await nordicRxCharacteristic.ReadValueAsyncEvent(TimeSpan.FromSeconds(10));
                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Notify / Read result " + resultCommandTag, EnuLogLevel.Debug));
                    }
                    else
                    {
                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(">>>>Wait Notifying Event LONG AND CONTINUOUS ReadAsync", EnuLogLevel.Debug));
                        resultCommandTag = await nordicRxCharacteristic.ReadContinousValueAsyncEvent();
                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Notify / Read result " + resultCommandTag, EnuLogLevel.Debug));

                    }

                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(">>>>Stop Notifying", EnuLogLevel.Debug));

                    // If a read throws, the catch below turns notifications off instead.
                    await nordicRxCharacteristic.StopNotifyAsync();
                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Command writed SUCCESSFULLY!!! ", EnuLogLevel.Debug));
                }
                else
                {
                    errorCode = ErrorServiceHandlerBase.ERR_BLUEZ_SEND_COMMAND_ERROR;
                }
            }
            catch (System.Exception e)
            {
                // Any exception replaces the code; resultCommandTag keeps whatever it held, which
                // is empty unless a read had already returned before the failure.
                errorCode = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[sendCommandAsync]\tException occurs while sending command from device : " + e.Message, EnuLogLevel.Critical));
                // Notifications are turned off again, so the next command starts them afresh.
                try { await nordicRxCharacteristic.StopNotifyAsync(); } catch (System.Exception) { }
            }

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[sendCommandAsync]\tLeaving sendCommandAsync function with SUCCESS", EnuLogLevel.Info));

            return await Task.FromResult(new Tuple<UInt32, String>(errorCode, resultCommandTag));
        }

        public List<BleScannedDevice> getLastScannedDevices()
        {
            throw new NotImplementedException();
        }

        public BleScanFilter getScannerFilter()
        {
            throw new NotImplementedException();
        }

        public uint setScannerFilter(BleScanFilter filter)
        {
            return ErrorServiceHandlerBase.ERR_OK;
        }

        public uint startBluetoothScanner(object obj)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Requires initialize to have set the adapter, else returns ERR_BLUEZ_WRONG_ADAPTER.
        /// Otherwise it hands the scan to a new thread and returns ERR_OK at once, without waiting
        /// for discovery to start; exceptions while starting are logged and still give ERR_OK.
        /// </summary>
        public async Task<uint> startBluetoothScannerAsync(object obj)
        {
            try
            {
                if (adapter == null)
                {
                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[startBluetoothScannerAsync]\tBluetooth adapter is not initialized, please call initialize() function before attempting a scan.", EnuLogLevel.Error));
                    return await Task.FromResult(ErrorServiceHandlerBase.ERR_BLUEZ_WRONG_ADAPTER);
                }

                // The flag is raised before the thread starts so the check after the loop's first
                // pass sees true; set afterwards, a fast first pass could read false and end the
                // scan at once.
                setAcquisitionState(true);

                // The thread waits for the whole scan loop, so it stays alive until the loop ends.
                thRunningAdvertisingAcquisition = new Thread(() => LEAdvertisingDoWork().Wait());
                thRunningAdvertisingAcquisition.Start();

                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[startBluetoothScannerAsync]\tStart Discovering and advertising thread is running.", EnuLogLevel.Info));
            }
            catch (System.Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[startBluetoothScannerAsync]\tScanning adapter exception : " + e.Message, EnuLogLevel.Critical));

            }

            return await Task.FromResult(ErrorServiceHandlerBase.ERR_OK);
        }

        public uint stopBluetoothScanner(object obj)
        {
            return ErrorServiceHandlerBase.ERR_OK;
        }

        /// <summary>
        /// Clears the running flag, then blocks the calling thread while it waits; every await here
        /// is on an already completed task, so the whole method runs synchronously on its caller.
        /// </summary>
        public async Task<uint> stopBluetoothScannerAsync(object obj)
        {
            try
            {
                if (adapter == null)
                {
                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[stopBluetoothScannerAsync]\tBluetooth adapter is not initialized, please call initialize() function before attempting a stop scanner.", EnuLogLevel.Error));
                    return await Task.FromResult(ErrorServiceHandlerBase.ERR_BLUEZ_WRONG_ADAPTER);
                }

                // Clearing the flag comes first: the scan loop stops only after reading false, and
                // only then does the thread finish and IsAlive turn false.
                setAcquisitionState(false);

                int reloadCounter = 0;
                bool state = true;

                // Waits in 100 ms steps for the scan thread, which lives as long as the scan loop,
                // to finish, and gives up once MAX_RELOAD_PERIOD_MS is reached. With 2000, that is
                // at most 20 checks, or about 2 s. The method returns OK either way, so the scan
                // may still be running when it returns.
                do
                {
                    Thread.Sleep(100); //period of 100 ms

                    reloadCounter += 100;
                    if (reloadCounter >= MAX_RELOAD_PERIOD_MS)
                    {
                        state = false;
                    }
                    else
                    {
                        // If no scan was ever started, the thread field is null and this throws on
                        // the first check; the catch logs it and the method still returns ERR_OK.
                        state = thRunningAdvertisingAcquisition.IsAlive;
                    }

                } while (state);

                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[stopBluetoothScannerAsync]\tStop Discovering and advertising thread is stopped.", EnuLogLevel.Info));
            }
            catch (System.Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[stopBluetoothScannerAsync]\tScanning adapter exception : " + e.Message, EnuLogLevel.Critical));
            }

            return await Task.FromResult(ErrorServiceHandlerBase.ERR_OK);
        }

        /// <summary>
        /// Returns the flag read under the mutex, or null when WaitOne returns false; the scan loop
        /// keeps its previous value on null.
        /// </summary>
        private bool? getAcquisitionState()
        {
            bool? state = null;

            // The release happens on the same thread and in the same method as the wait, which a
            // Mutex requires.
            if (mutex.WaitOne())
            {
                state = m_bAcquisitionStateRunning;
                mutex.ReleaseMutex();
            }

            return state;
        }

        /// <summary>
        /// Writes the flag under the same mutex; if WaitOne returns false the write is skipped and
        /// the old value stays.
        /// </summary>
        private void setAcquisitionState(bool state)
        {
            if (mutex.WaitOne())
            {
                m_bAcquisitionStateRunning = state;
                mutex.ReleaseMutex();
            }
        }


        /// <summary>
        /// Runs on its own thread, started by startBluetoothScannerAsync, which waits for the
        /// returned task, so the thread ends only when the loop does.
        /// </summary>
        private async Task LEAdvertisingDoWork()
        {

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[LEAdvertisingDoWork]\tStarting Acquisition thread.", EnuLogLevel.Info));

            try
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Using blue-z adapter to start scan : " + adapterObjectPath, EnuLogLevel.Info));

                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("staring dicover bluetooth devices !!!!!!", EnuLogLevel.Info));

                // Discovery starts once for the whole loop and stops only after it; if starting
                // throws, the outer catch ends the thread without running any pass.
                await adapter.StartDiscoveryAsync();

                // Starts false, so if the first flag read returns null the loop stops after one
                // pass.
                bool bStatusAcquisition = false;

                int iCurrentDevicesGet = 0;

                do
                {
                    try
                    {
                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Waiting start ", EnuLogLevel.Info));

                        // Each pass asks the root object manager for every object the bus service
                        // exports, with all its interfaces and properties.
                        IDictionary<ObjectPath, IDictionary<string, IDictionary<string, object>>> objects = await Connection.System.CreateProxy<IObjectManager>("org.bluez", "/").GetManagedObjectsAsync();

                        printObjectPath(objects);

                        // Keeps objects that expose the device interface and whose path starts
                        // with this adapter's path plus "/": with the adapter at
                        // "/org/bluez/hci0", "/org/bluez/hci0/dev_1" passes while
                        // "/org/bluez/hci1/dev_1" and "/org/bluez/hci01/dev_1" do not.
                        IEnumerable<ObjectPath> devicesPath =
                            objects.Where(obj => obj.Value.Keys.Contains("org.bluez.Device1"))
                                    .Select(obj => obj.Key)
                                    .Where(objectPath => objectPath.ToString().StartsWith(string.Format("{0}/", adapter.ObjectPath)));

                        // Only this pass's list is used below.
                        List<IDevice1> scannedDevices = devicesPath.Select(objectPath => Connection.System.CreateProxy<IDevice1>("org.bluez", objectPath)).ToList();

                        // The shared handler is emptied before the pushes, so after a complete
                        // pass it holds only this pass's devices; a pass that throws midway leaves
                        // it partly filled until the next pass.
                        BluetoothController.getInstance().BluetoothHandler.clear();

                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(string.Format("Device Scanned during the operation : {0}", scannedDevices.Count), EnuLogLevel.Info));

                        foreach (IDevice1 device in scannedDevices)
                        {
                            // Properties are fetched one device at a time, so each pass makes one
                            // bus round trip per device found.
                            Device1Properties deviceProperties = await device.GetAllAsync();
                            BluetoothController.getInstance().BluetoothHandler.push(WrapScanDevices.getScannedDevice(deviceProperties));
                            printDeviceProperty(deviceProperties);
                        }

                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(string.Format("Couter for restart : {0}", scannedDevices.Count - iCurrentDevicesGet), EnuLogLevel.Info));
                    }
                    catch (System.Exception e)
                    {
                        // A failed pass is only logged; the loop still sleeps, rereads the flag
                        // and tries again.
                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[LEAdvertisingDoWork]\tScanning restitution exception : " + e.Message, EnuLogLevel.Critical));
                    }

                    // This pause is the only gap between passes, so the bus is queried about every
                    // 50 ms plus the time a pass takes.
                    Thread.Sleep(50);

                    bool? state = getAcquisitionState();
                    if (state.HasValue)
                    {
                        bStatusAcquisition = state.Value;
                    }

                } while (bStatusAcquisition);

                // Reached only once the flag reads false; an exception inside a pass never jumps
                // here, because each pass has its own catch.
                await adapter.StopDiscoveryAsync();

            }
            catch (System.Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[LEAdvertisingDoWork]\tScanning adapter exception : " + e.Message, EnuLogLevel.Critical));
            }

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothRPi]\t[LEAdvertisingDoWork]\tEnd of Acquisition thread.", EnuLogLevel.Info));


        }

        private void printObjectPath(IDictionary<ObjectPath, IDictionary<string, IDictionary<string, object>>> objects)
        {
        }

        private void printDeviceProperty(Device1Properties deviceProperties)
        {
        }

        private void printServicesUUIDs(string[] servicesUUID)
        {
        }

        private void printServiceInformations(GattService1Properties serviceInfos)
        {
        }

        private async void printCharacteristicInformations(Characteristic charac)
        {
        }
    }
}
