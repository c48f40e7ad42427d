/*
 * Implements the Bluetooth connector for Windows. Scanning uses a WinRT advertisement watcher that
 * hands each received advertisement to the BluetoothController's handler. Connecting and sending
 * commands go through a Warble Gatt object and the Nordic UART service. connectDeviceAsync must
 * run before sendCommandAsync, because it fills the shared gatt and Tx/Rx characteristic fields
 * that sendCommandAsync checks before writing. Every operation reports a uint code from
 * ErrorServiceHandlerBase, and caught exceptions are logged and turned into such codes rather than
 * rethrown.
 */
using SyvoMex.Error;
using SyvoMex.Log;
using melvoFen.Core.Configuration;
using melvoFen.Core.Controller.Bluetooth;
using melvoFen.Core.Wrapper;
using lanlaZa.Controller.Bluetooth;
using lanlaZa.Interfaces.Bluetooth;
using lanlaZa.Model.Bluetooth;
using MbientLab.Warble;
using System;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.Advertisement;


namespace melvoFen.Core.Controller.Bluetooth
{
    public class BluetoothWindows : IBluetoothConnector
    {


        /// <summary>
        /// UUIDs of the Nordic UART service and its two characteristics. In this class the Tx one
        /// is only written to, and the Rx one is only read and has notifications toggled.
        /// </summary>
        public const string nordicUartService = "6e400001-b5a3-f393-e0a9-e50e24dcca9e";
        public const string nordicUartTxCharacteristic = "6e400002-b5a3-f393-e0a9-e50e24dcca9e";
        public const string nordicUartRxCharacteristic = "6e400003-b5a3-f393-e0a9-e50e24dcca9e";
        /// <summary>
        /// While this stays false, printDeviceProperty logs the alias, address and RSSI of every
        /// advertisement the watcher receives.
        /// </summary>
        bool m_bHideAdditionnalDebugInfos = false;
        bool m_bAcquisitionStateRunning = false;

        /// <summary>
        /// The one device this instance talks to. connectDeviceAsync replaces it, and
        /// disconnectDeviceAsync disconnects it without clearing the field.
        /// </summary>
        Gatt gatt;
        /// <summary>
        /// Both characteristics are set only when a connected device exposes the Nordic service.
        /// They stay null otherwise, and sendCommandAsync refuses to send while either is null.
        /// </summary>
        GattChar nordicTxCharacteristic;
        GattChar nordicRxCharacteristic;

        private Mutex mutex = new Mutex();

        /// <summary>
        /// Created once per instance, so repeated start and stop calls reuse the same watcher and
        /// its handler subscription.
        /// </summary>
        private BluetoothLEAdvertisementWatcher watcher = new BluetoothLEAdvertisementWatcher();

        // ----------------------------------------------------------
        public uint initialize(object obj)
        {
            return ErrorServiceHandlerBase.ERR_OK;
        }
        // ----------------------------------------------------------
        public uint release(object obj)
        {
            return ErrorServiceHandlerBase.ERR_OK;
        }
        #region Scanner device
        // -----------------------------------------------------------------------------------
        public List<BleScannedDevice> getLastScannedDevices()
        {
            throw new NotImplementedException();
        }
        // -----------------------------------------------------------------------------------
        public BleScanFilter getScannerFilter()
        {
            throw new NotImplementedException();
        }
        // -----------------------------------------------------------------------------------
        public uint setScannerFilter(BleScanFilter filter)
        {
            return ErrorServiceHandlerBase.ERR_OK;
        }

        // -----------------------------------------------------------------------------------
        public uint startBluetoothScanner(object obj)
        {
            throw new NotImplementedException();
        }


        // -----------------------------------------------------------------------------------
        public async Task<uint> startBluetoothScannerAsync(object obj)
        {
            try
            {
                // ----------------------------------------------------------------------
                watcher.Received -= Watcher_Received;
                // Detaching the handler just before attaching it means a second start call leaves
                // one subscription, not two. Two subscriptions would push every advertisement
                // twice.
                watcher.Received += Watcher_Received;
                // Any exception from starting the watcher is caught below and reported as
                // ERR_BLUETOOTH_START_SCANNER_FAILED.
                watcher.Start();


                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[startBluetoothScannerAsync]\tStart Discovering and advertising thread is running.", EnuLogLevel.Info));
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Scanning adapter exception : " + ex.Message, EnuLogLevel.Error));
                // Awaiting Task.FromResult returns the code at once, so callers always receive an
                // already completed task.
                return await Task.FromResult(ErrorServiceHandlerBase.ERR_BLUETOOTH_START_SCANNER_FAILED);
            }

            return await Task.FromResult(ErrorServiceHandlerBase.ERR_OK);
        }

        // -----------------------------------------------------------------------------------
        public uint stopBluetoothScanner(object obj)
        {
            // Only the async variant stops the watcher. This method changes nothing and returns
            // ERR_OK.
            return ErrorServiceHandlerBase.ERR_OK;
        }

        // -----------------------------------------------------------------------------------
        public async Task<uint> stopBluetoothScannerAsync(object obj)
        {
            // Stopping and then detaching the handler means no further advertisements are pushed
            // to the controller.
            watcher.Stop();
            watcher.Received -= Watcher_Received;
            return await Task.FromResult(ErrorServiceHandlerBase.ERR_OK);
        }


        #endregion

        #region connect/disconnect/send device

        // -----------------------------------------------------------------------------------
        public async Task<uint> connectDeviceAsync(string macAddress)
        {


            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[connectDeviceAsync]\tTrying to connect to mac address: '" + macAddress + "'", EnuLogLevel.Info));

            try
            {

                // This replaces any earlier gatt, disconnected first, so one instance tracks a
                // single device at a time.
                gatt?.Disconnect();
                gatt = new Gatt(macAddress,null,"unspecified");
                
                if (gatt == null)
                {

                    Console.WriteLine("[BluetoothWindows]\t[connectDeviceAsync]\tBluetooth peripheral with address '" + macAddress + "' not found.");
                    return await Task.FromResult(ErrorServiceHandlerBase.ERR_BLUEZ_CONNECT_MAC_NOT_FOUND);
                }

               
                
                // A connection failure that throws lands in the catch below and becomes
                // ERR_BLUETOOTH_CONNECT_DEVICE_FAILED.
                await gatt.ConnectAsync();
                // The previous device's characteristics are not kept for this one.
                nordicTxCharacteristic = null;
                nordicRxCharacteristic = null;

                // When not connected, the method returns a failure code but keeps the new gatt in
                // the field. The next connect call disconnects it first.
                if (gatt.IsConnected)
                {

                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[connectDeviceAsync]\tConnected.", EnuLogLevel.Warning));
                    // A connected device without the Nordic service, or without either
                    // characteristic, still yields ERR_OK here. The gap only surfaces later, as
                    // ERR_BLUEZ_SEND_COMMAND_ERROR from sendCommandAsync.
                    if (gatt.ServiceExists(nordicUartService))
                    {
                        //find UUID
                        nordicTxCharacteristic = gatt.FindCharacteristic(nordicUartTxCharacteristic);
                        nordicRxCharacteristic = gatt.FindCharacteristic(nordicUartRxCharacteristic);

                        // A missing characteristic is only logged at Info level. Connection is
                        // still reported as a success.
                        if (nordicTxCharacteristic == null || nordicRxCharacteristic == null)
                        {
                            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[connectDeviceAsync]\tNo Characteristic Nordic UART Tx and Rx Found.", EnuLogLevel.Info));
                        }
                       

                    }
                    else
                    {
                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[connectDeviceAsync]\tNo service Nordic Found.", EnuLogLevel.Info));
                    }

                }
                else
                {
                    return await Task.FromResult(ErrorServiceHandlerBase.ERR_BLUETOOTH_CONNECT_DEVICE_FAILED);
                }

            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Scanning adapter exception : " + ex.Message, EnuLogLevel.Error));
               return await Task.FromResult(ErrorServiceHandlerBase.ERR_BLUETOOTH_CONNECT_DEVICE_FAILED);
            }


            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[connectDeviceAsync]\tLeaving connection function with SUCCESS", EnuLogLevel.Info));

            return await Task.FromResult(ErrorServiceHandlerBase.ERR_OK);
        }


        // -----------------------------------------------------------------------------------
        public async Task<uint> disconnectDeviceAsync(object obj)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[disconnectDevice]\tTrying to disconnect from the current device.", EnuLogLevel.Info));
            try
            {
                // With no gatt yet, there is nothing to disconnect, and ERR_OK is returned.
                if (gatt != null)
                {


                    gatt.Disconnect();

                    // Clearing the characteristics makes sendCommandAsync refuse to send until
                    // connectDeviceAsync runs again.
                    nordicRxCharacteristic = null;
                    nordicTxCharacteristic = null;

                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[disconnectDevice]\t exception occurs while disconnecting from device : " + ex.Message, EnuLogLevel.Error));
                // The characteristics are cleared on failure too, so a half-disconnected device is
                // never written to.
                nordicRxCharacteristic = null;
                nordicTxCharacteristic = null;
                return await Task.FromResult(ErrorServiceHandlerBase.ERR_BLUETOOTH_DISCONNECT_DEVICE_FAILED);
            }

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[disconnectDevice]\tLeaving disconnect function with SUCCESS", EnuLogLevel.Info));
            return await Task.FromResult(ErrorServiceHandlerBase.ERR_OK);
        }

        // -----------------------------------------------------------------------------------
        public async Task<Tuple<uint, string>> sendCommandAsync(BleConnectedCommand command)
        {

            uint errorCode = ErrorServiceHandlerBase.ERR_OK;
            string resultCommandTag = string.Empty;

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[sendCommandAsync]\tTrying to sendCommandAsync for the current device.", EnuLogLevel.Info));
            try
            {

                // All four conditions must hold. Otherwise the result is
                // ERR_BLUEZ_SEND_COMMAND_ERROR with an empty tag and nothing is sent.
                if ((gatt != null) && (gatt.IsConnected) && (nordicRxCharacteristic != null)
                                   && (nordicTxCharacteristic != null))
                {



                    // When we find a Tx we subscribe to "receive" notifications

                    await nordicRxCharacteristic.EnableNotificationsAsync();

                    // Joins command, password and arguments with single spaces. Example: command
                    // "GET", password "pw", arguments "" gives "GET pw ", and TrimEnd makes it
                    // "GET pw". Inner gaps stay: an empty password with arguments "x" gives "GET
                    // x".
                    string commandAdpater = command.command;
                    commandAdpater += " " +command.password;
                    commandAdpater += " " + command.arguments;

                    commandAdpater = commandAdpater.TrimEnd();

                    // The logged form leaves the password out, so only command and arguments reach
                    // the log.
                    string commandLogged = (command.command + " " + command.arguments).TrimEnd();
                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(">>>>Write command " + commandLogged, EnuLogLevel.Warning));
                    
                    // Encoding.ASCII turns any non-ASCII character into '?', while the reply is
                    // decoded as UTF-8 below.
                    byte[] txbuffer = Encoding.ASCII.GetBytes(commandAdpater);
                    // Written without response, so the device gives no acknowledgement that the
                    // write arrived.
                    await nordicTxCharacteristic.WriteWithoutResponseAsync(txbuffer);
                    
                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(">>>>Wait ReadAsync", EnuLogLevel.Warning));
                    // A fixed 100 ms pause before reading Rx. The read returns whatever value the
                    // characteristic holds at that moment, whether or not the reply is complete.
                    await Task.Delay(100);
                    byte[] resultRx = await nordicRxCharacteristic.ReadAsync();
                    
                    // Notifications are switched off after each command and switched on again at
                    // the start of the next send.
                    await nordicRxCharacteristic.DisableNotificationsAsync();


                    // The whole Rx buffer is decoded as UTF-8 and returned to the caller as the
                    // command result.
                    resultCommandTag = UTF8Encoding.UTF8.GetString(resultRx, 0, resultRx.Length);

                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Notify / Read result " + resultCommandTag, EnuLogLevel.Warning));
                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("Command writed SUCCESSFULLY!!! ", EnuLogLevel.Warning));


                }
                else
                {
                    errorCode = ErrorServiceHandlerBase.ERR_BLUEZ_SEND_COMMAND_ERROR;

                }

            }
            catch (Exception ex)
            {
                // Any exception gives ERR_UNHANDLED_EXCEPTION. The tag is assigned only after
                // decoding succeeds, so an exception before that point leaves it empty.
                errorCode = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[sendCommandAsync]\t exception occurs while sending from device : " + ex.Message, EnuLogLevel.Error));
            }

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[BluetoothWindows]\t[sendCommandAsync]\tLeaving disconnect function with SUCCESS", EnuLogLevel.Info));
            // Returns the code and the decoded reply together; the reply is empty on every failure
            // path before decoding.
            return await Task.FromResult(new Tuple<uint, string>(errorCode, resultCommandTag));
        }

        #endregion
        #region private tools function


        // -----------------------------------------------------------------------------------
        private void Watcher_Received(BluetoothLEAdvertisementWatcher sender, BluetoothLEAdvertisementReceivedEventArgs args)
        {

            // Each advertisement is converted by WrapScanDevices.getScannedDevice and pushed to
            // the handler of the BluetoothController singleton. This is how scan results leave
            // this class.
            BluetoothController.getInstance().BluetoothHandler.push(WrapScanDevices.getScannedDevice(args));
            printDeviceProperty(args);
        }

        private void printDeviceProperty(BluetoothLEAdvertisementReceivedEventArgs device)
        {


            if (!m_bHideAdditionnalDebugInfos)
            {
                // Formats the 48-bit address as 12 uppercase hex digits and puts a colon after
                // each pair except the last, which the (?!$) lookahead skips. Example:
                // 0x0A1B2C3D4E5F becomes "0A1B2C3D4E5F" and then "0A:1B:2C:3D:4E:5F".
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(String.Format("Alias: {0}, Address: {1}, RSSI: {2}",

                     device.Advertisement.LocalName,
                     Regex.Replace(String.Format("{0:X12}", device.BluetoothAddress), "([0-9A-F]{2})(?!$)", "$1:"),
                     device.RawSignalStrengthInDBm), EnuLogLevel.Info));

            }

        }

        #endregion

    }
}
