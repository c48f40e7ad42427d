using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using melvoFen.Core.Configuration;
using lanlaZa.Controller.Bluetooth;
using lanlaZa.Interfaces.Bluetooth;
using lanlaZa.Model.Bluetooth;
using lanlaZa.Tools.Mock.Bluetooth;
using ElbeTec;
using JalnotorCommon;
using SyvoMex.Error;
using jalnotorMicroservicesGrpc.Constant;

namespace melvoFen.Core.Controller
{
    /// <summary>
    /// Controller for bluetooth service
    /// This controller handle bluetooth microservice request
    /// The interface to use for bluetooth functionalities follows the
    /// operating system: BlueZ on Linux, WinRT elsewhere
    /// </summary>
    public class BluetoothController : IBluetoothConnector
    {
        static readonly object padlock = new object();
        static BluetoothController instance = null;

        /// <summary>
        /// Message returned when no connector is plugged
        /// </summary>
        private const string KEY_CONNECTOR_COMMAND_FAILED = "COMMAND_NO_INTERFACE_PLUGGED";

        /// <summary>
        /// Internal reference to bluetooth microservice current state
        /// </summary>
        private BleMicroserviceState bluetoothMicroserviceState = new BleMicroserviceState();

        /// <summary>
        /// Internal connector generic interface
        /// </summary>
        private IBluetoothConnector m_internalConnector;

        /// <summary>
        /// Enumerate the available bluetooth interface for the current microservice
        /// </summary>
        public enum enuBluetoothInterface
        {
            /// <summary>
            /// No Bluetooth Interface
            /// </summary>
            none,

            /// <summary>
            /// MOCKED bluetooth interface for DEMO and YESMAN purpose
            /// </summary>
            bluetoothYesMan,

            /// <summary>
            /// MOCKED bluetooth generic interface to test
            /// </summary>
            bluetoothGenericMocked,

            /// <summary>
            /// Raspberry PI bluetooth interface
            /// </summary>
            bluetoothRPi,

            /// <summary>
            /// Linux console Based bluetooth interface OR Ubuntu
            /// </summary>
            bluetoothUnix,

            /// <summary>
            /// Windows bluetooth interface
            /// </summary>
            bluetoothWindows,

            /// <summary>
            /// Android bluetooth interface
            /// </summary>
            bluetoothAndroid,

            /// <summary>
            /// iOs bluetooth interface
            /// </summary>
            bluetoothiOs
        };
        /// <summary>
        /// This value decides which adapter updateAdapters builds and is also the name reported by
        /// getConnectorName.
        /// </summary>
        private enuBluetoothInterface eBluetoothTypeInterface = RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? enuBluetoothInterface.bluetoothRPi : enuBluetoothInterface.bluetoothWindows;

        /// <summary>
        /// Internal reference to the manager of all the discovered devices
        /// </summary>
        private BluetoothDeviceHandler m_bluetoothHandler = new BluetoothDeviceHandler();

        /// <summary>
        /// Return a reference of the interal discovered device manager
        /// </summary>
        public BluetoothDeviceHandler BluetoothHandler
        {
            get { return m_bluetoothHandler; }
        }

        /// <summary>
        /// Interanl ring buffer of scanned devices
        /// This ring buffer trace only the device that matched the current
        /// microservice filter  
        /// </summary>
        private BluetoothRingBuffer m_ringBufferBle = new BluetoothRingBuffer();

        /// <summary>
        /// Bluetooth statistics computation
        /// </summary>
        private BleMicroserviceStats m_bluetoothStatistics = new BleMicroserviceStats();

        /// <summary>
        /// Return current bluetooth microservice statistics
        /// </summary>
        public BleMicroserviceStats BluetoothStatistics
        {
            get { return m_bluetoothStatistics; }
        }

        /// <summary>
        /// Return current bluetooth microservice current state
        /// </summary>
        public BleMicroserviceState BluetoothMicroserviceState
        {
            get { return bluetoothMicroserviceState; }
        }

        /// <summary>
        /// Bluetooth Scanned devices buffer filter, current filter
        /// </summary>
        private BleScanFilter m_currentFilter = new BleScanFilter();

        /// <summary>
        /// Mutex for filter access management
        /// </summary>
        private Mutex m_mutex = new Mutex();

        /// <summary>
        /// Constructor that handle the creation of the internal connector
        /// for the underlaying bluetooth layer
        /// </summary>
        private BluetoothController()
        {
            // The adapter is chosen once, when the singleton is first built; changing the
            // interface type later has no effect on the connector.
            updateAdapters();
        }

        /// <summary>
        /// Update internal adapters based on targeted operating system
        /// </summary>
        private void updateAdapters()
        {
            // The selected type is fixed at field initialization, from the operating system; types
            // other than YesMan, RPi and Windows leave the connector null.
            if (eBluetoothTypeInterface.Equals(enuBluetoothInterface.bluetoothYesMan))
            {
                m_internalConnector = new MockedBluetoothYESMAN();
                BleMicroServiceConfiguration.getInstance().Logger.add(new SyvoMex.Log.LogItem($"[DEBUG][updateAdapters] YESMAN Mocked adpater define.", SyvoMex.Log.EnuLogLevel.Debug));
            }
            else if (eBluetoothTypeInterface.Equals(enuBluetoothInterface.bluetoothRPi))
            {
                m_internalConnector = new melvoFen.Core.Controller.Bluetooth.BluetoothRPi();
                BleMicroServiceConfiguration.getInstance().Logger.add(new SyvoMex.Log.LogItem($"[DEBUG][updateAdapters] R-Pi adpater define.", SyvoMex.Log.EnuLogLevel.Debug));
            }
            else if (eBluetoothTypeInterface.Equals(enuBluetoothInterface.bluetoothWindows))
            {
                m_internalConnector = new melvoFen.Core.Controller.Bluetooth.BluetoothWindows();
                BleMicroServiceConfiguration.getInstance().Logger.add(new SyvoMex.Log.LogItem($"[DEBUG][updateAdapters] Windows adpater define.", SyvoMex.Log.EnuLogLevel.Debug));
            }
            else
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new SyvoMex.Log.LogItem($"[DEBUG][updateAdapters] no adpater define.", SyvoMex.Log.EnuLogLevel.Debug));
            }
        }


        #region Bluetooth - Generic methods

        public static BluetoothController getInstance()
        {
            // The lock makes creation happen once even when the first calls race from several
            // threads; every later call still takes the lock.
            lock (padlock)
            {
                if (instance == null)
                {
                    instance = new BluetoothController();
                }
                return instance;
            }
        }

        /// <summary>
        /// Internal connector initialization
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public uint initialize(object obj)
        {
            // Without a connector chosen by updateAdapters, nothing is hooked and the call reports
            // the interface as not initialized.
            if (m_internalConnector != null)
            {
                // Asscociate event
                if (getInstance().BluetoothHandler.bHandlerEventAssociated)
                {
                    // remove association before a new one
                    getInstance().BluetoothHandler.evNewValueAvailable -= BluetoothHandler_evNewValueAvailable;
                }

                // Association of the event on new bluetooth value received
                getInstance().BluetoothHandler.evNewValueAvailable += BluetoothHandler_evNewValueAvailable;

                // Set default value
                getInstance().BluetoothHandler.bHandlerEventAssociated = true;

                // Use internal connector for initialization
                return m_internalConnector.initialize(obj);
            }

            // Reached when the configured interface type has no adapter branch in updateAdapters,
            // or after release has cleared the connector.
            return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
        }

        /// <summary>
        /// Catch ZallaTo event for characteristic update
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="device"></param>
        private void BluetoothHandler_evNewValueAvailable(object sender, BleScannedDevice device)
        {
            //  Check before adding
            if (matchFilter(device))
            {
                // Update ring buffer only with matched device
                m_ringBufferBle.add(device);
            }
        }

        /// <summary>
        /// Clear all scanned devices buffer
        /// </summary>
        /// <returns></returns>
        public uint clearBuffer()
        {
            try
            {
                // Clear all values
                m_ringBufferBle.clear();
                // Clearing does not touch the device handler or the filter, only the buffer of
                // matched devices.
                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch
            {
                return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
        }

        /// <summary>
        /// Internal connector release resources
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public uint release(object obj)
        {
            if (m_internalConnector != null)
            {
                // The connector is released first and its result is returned, while the local
                // cleanup below always runs whatever that result is.
                uint resourceRelease = m_internalConnector.release(obj);

                // Clearing the reference makes every later call take its not-initialized path
                // until a new connector is set.
                m_internalConnector = null;

                // Release device handler
                getInstance().BluetoothHandler.clear();

                // Disassociate device event handler
                getInstance().BluetoothHandler.evNewValueAvailable -= BluetoothHandler_evNewValueAvailable;
                // Resetting the flag lets the next initialize skip the unhook step, since the
                // handler is already detached.
                getInstance().BluetoothHandler.bHandlerEventAssociated = false;

                // Release buffer
                m_ringBufferBle.clear();

                return resourceRelease;
            }
            return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
        }

        /// <summary>
        /// Return the name of the current bluetooth connector
        /// </summary>
        /// <returns></returns>
        public string getConnectorName()
        {
            return eBluetoothTypeInterface.ToString();
        }

        /// <summary>
        /// Asynchrone start of the bluetooth scanner
        /// This function uses filter
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<uint> startBluetoothScannerAsync(object obj = null)
        {
            if (m_internalConnector != null)
            {
                // Update statitic
                m_bluetoothStatistics.increment(BleMicroserviceStats.enuFunctionBleMicroservice.ScanStart);

                // The call counter is bumped before the attempt, so statistics count failed starts
                // as well as successful ones.
                uint uiResult = await m_internalConnector.startBluetoothScannerAsync(obj);
                // The state changes only on success; on failure it stays as it was, so a failed
                // start after a connection leaves ConnectionEstablished in place.
                if (ErrorServiceHandlerBase.ERR_OK == uiResult)
                {
                    // Update microservice current state
                    bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Start);
                }

                return uiResult;
            }
            return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
        }

        /// <summary>
        /// Internal microservice to connector function
        /// This function uses filter
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public uint startBluetoothScanner(object obj)
        {
            if (m_internalConnector != null)
            {
                m_bluetoothStatistics.increment(BleMicroserviceStats.enuFunctionBleMicroservice.ScanStart);
                uint uiResult = m_internalConnector.startBluetoothScanner(obj);
                if (ErrorServiceHandlerBase.ERR_OK == uiResult)
                {
                    // Update microservice current state
                    bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Start);
                }
                return uiResult;
            }
            return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
        }

        /// <summary>
        /// Return last scanned devices. This list of device could be
        /// filter regarding current microservice bluetooth filter
        /// </summary>
        /// <returns></returns>
        public List<BleScannedDevice> getLastScannedDevices()
        {
            // Update statistic
            m_bluetoothStatistics.increment(BleMicroserviceStats.enuFunctionBleMicroservice.GetResults);

            // Return buffer
            return m_ringBufferBle.getLastValues();
        }

        /// <summary>
        /// Stop bluetooth scanner
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public uint stopBluetoothScanner(object obj)
        {
            if (m_internalConnector != null)
            {
                // Update statitic
                m_bluetoothStatistics.increment(BleMicroserviceStats.enuFunctionBleMicroservice.ScanStop);

                // Stop
                uint uiResult = m_internalConnector.stopBluetoothScanner(obj);
                // The Idle state is set only on a successful stop; a failed stop keeps the
                // previous state.
                if (ErrorServiceHandlerBase.ERR_OK == uiResult)
                {
                    // Update microservice current state
                    bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Idle);
                }
                return uiResult;
            }
            return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
        }

        /// <summary>
        /// Asynchronous version for stop bluetooth scanner
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<uint> stopBluetoothScannerAsync(object obj = null)
        {
            if (m_internalConnector != null)
            {
                // Update statitic
                m_bluetoothStatistics.increment(BleMicroserviceStats.enuFunctionBleMicroservice.ScanStop);

                // Asynchr stop
                uint uiResult = await m_internalConnector.stopBluetoothScannerAsync(obj);
                if (ErrorServiceHandlerBase.ERR_OK == uiResult)
                {
                    // Update microservice current state
                    bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Idle);
                }
                return uiResult;
            }
            return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
        }

        /// <summary>
        /// Update current bluetooth microservice filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public uint setScannerFilter(BleScanFilter filter)
        {
            // WaitOne on an unowned, unabandoned Mutex blocks until granted and returns true, so
            // the filter is replaced whole and never half-written; the copy keeps later edits to
            // the caller's object from reaching the active filter.
            if (m_mutex.WaitOne())
            {
                m_currentFilter = new BleScanFilter(filter);
                m_mutex.ReleaseMutex();
            }

            return ErrorServiceHandlerBase.ERR_OK;
        }

        /// <summary>
        /// Return a copy of the current filter
        /// </summary>
        /// <returns></returns>
        public BleScanFilter getScannerFilter()
        {
            BleScanFilter bleFilter = new BleScanFilter();

            // A copy is taken under the mutex so matchFilter works on a stable snapshot while
            // setScannerFilter may swap the field on another thread. If the wait were to return
            // false, the default filter built above is returned instead.
            if (m_mutex.WaitOne())
            {
                bleFilter = new BleScanFilter(m_currentFilter);
                m_mutex.ReleaseMutex();
            }

            return bleFilter;
        }

        /// <summary>
        /// Determine if input bluetooth scanned device match
        /// current microservice filter
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool matchFilter(BleScannedDevice device)
        {
            // Called for every scanned device from the handler event, so each check copies the
            // filter once under the mutex; a filter change takes effect from the next device on.
            BleScanFilter filter = getScannerFilter();

            if (filter != null)
            {
                // Order of the branches matters only for readability: each filter type returns on
                // its own branch, and an unknown type falls through to reject the device.
                if (filter.filter_type.Equals(BleScanFilter.enuScanFilterType.no_filter))
                {
                    return true;
                }
                else if (filter.filter_type.Equals(BleScanFilter.enuScanFilterType.contain_string))
                {
                    // An null or empty broadcast-name filter accepts every device. Otherwise the
                    // match is a case-sensitive substring, e.g. filter "Sens" accepts "MySensor01"
                    // but not "mysensor".
                    if (filter.filter_local != null && !filter.filter_local.Equals(string.Empty))
                    {
                        // Devices without a local name are rejected whenever a name filter is set,
                        // since they cannot contain the text.
                        if (device.localname == null || !device.localname.Contains(filter.filter_local))
                        {
                            return false;
                        }
                    }

                    return true;
                }
                else if (filter.filter_type.Equals(BleScanFilter.enuScanFilterType.match_white_list))
                {
                    // A null white list accepts every device; a set list matches the local name by
                    // exact key, so a nameless device is always rejected.
                    if (filter.filters_white_list_accepted != null)
                    {
                        if (device.localname == null || !filter.filters_white_list_accepted.ContainsKey(device.localname))
                        {
                            return false;
                        }
                    }


                    return true;
                }
                else if (filter.filter_type.Equals(BleScanFilter.enuScanFilterType.maximum_rssi))
                {

                    // The comparison is strict: with maximum_rssi at -70, a device at -70 or -85
                    // is dropped and one at -69 is kept.
                    if (device.rssi <= filter.maximum_rssi)
                    {
                        return false;
                    }

                    return true;
                }
                else if (filter.filter_type.Equals(BleScanFilter.enuScanFilterType.manufacturer_data_only))
                {
                    if (device.hasManufacturerData == false)
                    {
                        return false;
                    }

                    return true;
                }

                // Any filter type not handled above rejects all devices, so a new enum value stops
                // the ring buffer from filling until a branch is added here.
                return false;
            }
            // getScannerFilter never returns null in the shown code, so this accept-all path is
            // reached only if that copy logic changes.
            return true;
        }

        /// <summary>
        /// Connect to a specified bluetooth device
        /// </summary>
        /// <param name="macAddress"></param>
        /// <returns></returns>
        public async Task<uint> connectDeviceAsync(string macAddress)
        {
            if (m_internalConnector != null)
            {
                // The state moves to ConnectionSubscribing before awaiting, so a status request
                // during the connect sees the attempt in progress.
                m_bluetoothStatistics.increment(BleMicroserviceStats.enuFunctionBleMicroservice.InternalConnect);

                // Update microservice current state
                bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Connecting);

                // Asynchr connect
                uint uiResult = await m_internalConnector.connectDeviceAsync(macAddress);

                // Update microservice current state
                if (ErrorServiceHandlerBase.ERR_OK == uiResult)
                {
                    bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Connected);
                }
                else
                {
                    // Any failure code drops the state to Idle, even if the scanner was Scanning
                    // before the attempt.
                    bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Idle);
                }

                return uiResult;
            }

            // Update microservice current state
            bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Idle);

            return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
        }

        /// <summary>
        /// Disconnect the bluetooth microservice for the current device
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<uint> disconnectDeviceAsync(object obj = null)
        {
            if (m_internalConnector != null)
            {
                // Update statistics
                m_bluetoothStatistics.increment(BleMicroserviceStats.enuFunctionBleMicroservice.InternalDisconnect);

                // Asynchr disconnect
                uint uiResult = await m_internalConnector.disconnectDeviceAsync(obj);

                // Update microservice current state
                if (ErrorServiceHandlerBase.ERR_OK == uiResult)
                {
                    // A failed disconnect keeps the state, so sendCommandAsync may still see
                    // ConnectionEstablished and pass commands on.
                    bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Idle);
                }

                return uiResult;
            }

            // Update microservice current state
            bluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.Idle);

            return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
        }

        /// <summary>
        /// Send bluetooth command to the current connected device
        /// return by the scanner
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public async Task<Tuple<uint, string>> sendCommandAsync(BleConnectedCommand command)
        {
            // If parameter is present
            if (command == null)
            {
                // The null check comes before the empty check so that command.command is never
                // read on a null command.
                return new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_BLUETOOTH_INVALID_COMMAND_OBJECT, ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_BLUETOOTH_INVALID_COMMAND_OBJECT));
            }

            // If command is empty
            if (command.command.Equals(string.Empty))
            {
                // Only the exact empty string is refused here; a null command text would make
                // Equals throw, and whitespace is passed on.
                return new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_BLUETOOTH_COMMAND_EMPTY, ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_BLUETOOTH_COMMAND_EMPTY));
            }

            if (m_internalConnector != null)
            {
                // Commands are counted even when they are then refused for lack of a connection.
                m_bluetoothStatistics.increment(BleMicroserviceStats.enuFunctionBleMicroservice.SendCommand);

                // Control current state
                if (bluetoothMicroserviceState.getCurrentState().Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Connected))
                {
                    return await m_internalConnector.sendCommandAsync(command);
                }

                return new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_BLUETOOTH_NO_CONNECTION_ESTABLISHED, ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_BLUETOOTH_NO_CONNECTION_ESTABLISHED));
            }

            // Unlike the other errors, this one carries the fixed key text rather than the
            // looked-up error message.
            return new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT, KEY_CONNECTOR_COMMAND_FAILED);
        }

        #endregion // Bluetooth - Generic methods

        /// <summary>
        /// Return the current bluetooth status for the microservice
        /// </summary>
        /// <returns></returns>
        public ElbeTecMicroserviceStatus getCurrentStatus()
        {
            ElbeTecMicroserviceStatus status = new ElbeTecMicroserviceStatus();

            // Get current scanned device status
            status.ScannerStatus = bluetoothMicroserviceState.getCurrentState();

            // Update header + GRPC service infos
            status.MicroserviceInfos = new JalnotorMicroserviceInfos();
            status.MicroserviceInfos.ServiceVersion = Version.getVersion();
            status.MicroserviceInfos.ServiceName = JalnotorGrpcConstants.DEFAULT_BLUETOOTH_BASE_NAME;
            status.MicroserviceInfos.ProtoVersion = JalnotorGrpcConstants.GetVersion();
            status.MicroserviceInfos.TargetOS = RuntimeInformation.OSDescription;
            status.MicroserviceInfos.ConnectorName = this.getConnectorName();


            // Add statistics per microservices
            status.StatisticsSummary = new JalnotorMicroserviceStatistics();
            status.StatisticsSummary.StatsFunctionCall = m_bluetoothStatistics.getStatisticsSummary();
            status.StatisticsSummary.StatsTiming = m_bluetoothStatistics.getStatisticsTimingInformations();


            // Append current filter
            status.CurrentFilter = Wrapper.WrapBluetoothFilter.getFromCoreObject(m_currentFilter);

            // Override user defined infos
            status.UserInformations = new ServiceInformations();
            // User fields come from configuration on every call, so they reflect the configuration
            // instance as it stands at request time.
            status.UserInformations.UserSpecificDescription = BleMicroServiceConfiguration.getInstance().ConfigUserInfos.Description;
            status.UserInformations.UserSpecificGpsCoordinate = BleMicroServiceConfiguration.getInstance().ConfigUserInfos.Gps;
            status.UserInformations.UserSpecificInformations = BleMicroServiceConfiguration.getInstance().ConfigUserInfos.Informations;
            status.UserInformations.UserSpecificName = BleMicroServiceConfiguration.getInstance().ConfigUserInfos.Name;

            return status;
        }
    }
}
