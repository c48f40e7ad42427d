/*
 * Singleton front for Bluetooth operations. It forwards the scanning, command and status calls to
 * one internal connector, and it forwards the IMicroserviceManagement calls to that connector when
 * the connector also implements that interface. Construction runs updateAdapters; because the type
 * field starts at its first value, bluetoothYesMan, this installs MockedBluetoothClientYESMAN, and
 * setConnector later replaces it. Each forwarded call returns a status or an empty result when no
 * connector is set, and it logs and converts exceptions instead of throwing. Unlike the
 * authentication controller, the management methods treat a missing or unmanaged connector as
 * success.
 */
using lanlaZa.Configuration;
using lanlaZa.Interfaces.Bluetooth.Common;
using lanlaZa.Interfaces.Service;
using lanlaZa.Tools.Mock.Bluetooth;
using ElbeTec;
using SyvoMex.Error;
using SyvoMex.Log;
using System;
using System.Collections.Generic;

namespace lanlaZa.Controller.Bluetooth
{
    public class BluetoothBaseController : IBluetoothBase , IMicroserviceManagement
    {
        /// <summary>
        /// bluetoothYesMan is the enum's default value, so a freshly built controller selects the
        /// mocked client.
        /// </summary>
        public enum enuBluetoothClientInterface { bluetoothYesMan , bluetooth_external_implementation };

        /// <summary>
        /// Target of all forwarding; with the base updateAdapters it starts as the mocked client
        /// until setConnector swaps it.
        /// </summary>
        private IBluetoothBase m_internalConnector;

        private BluetoothBaseController.enuBluetoothClientInterface eBluetoothClientTypeInterface;

        private static readonly object padlock = new object();
        private static BluetoothBaseController instance = null;

        /// <summary>
        /// Every call takes padlock and, when creating, always builds a BluetoothBaseController
        /// itself, never a derived type.
        /// </summary>
        public static BluetoothBaseController getInstance()
        {
            lock (padlock)
            {
                if (instance == null)
                {
                    instance = new BluetoothBaseController();
                }
                return instance;
            }
        }

        /// <summary>
        /// updateAdapters is virtual and called here, so an override in a derived class runs before
        /// that class's own constructor body.
        /// </summary>
        protected BluetoothBaseController()
        {
            updateAdapters();
        }

        /// <summary>
        /// Only a CfgBluetooth reaches a managed connector; any other object, or a connector that
        /// is not managed, is ignored without error.
        /// </summary>
        public void updateConfiguration(object config)
        {

            if ((m_internalConnector != null) && (m_internalConnector is IMicroserviceManagement))
            {
                if (config is CfgBluetooth)
                {
                    (m_internalConnector as IMicroserviceManagement).updateConfiguration(config as CfgBluetooth);
                }
            }
            return;
        }

        /// <summary>
        /// True when there is no connector or it is not IMicroserviceManagement; otherwise this is
        /// the connector's own answer.
        /// </summary>
        public bool isMicroserviceOnline()
        {
            return (m_internalConnector == null) || (!(m_internalConnector is IMicroserviceManagement)) || (m_internalConnector as IMicroserviceManagement).isMicroserviceOnline();
        }
        /// <summary>
        /// A CfgBluetooth goes to a managed connector's reconnect. Other configs, or no managed
        /// connector, fall back to the parameterless reconnect.
        /// </summary>
        public bool reconnect(object config)
        {
            if (config is CfgBluetooth && m_internalConnector is IMicroserviceManagement)
            {
                return (m_internalConnector as IMicroserviceManagement).reconnect(config);
            }
            else
            {
                return reconnect();
            }
        }
        /// <summary>
        /// Passes null as the config to the connector's reconnect; returns true when there is no
        /// managed connector.
        /// </summary>
        public bool reconnect()
        {
            return (m_internalConnector == null) || (!(m_internalConnector is IMicroserviceManagement)) || (m_internalConnector as IMicroserviceManagement).reconnect(null);
        }
        /// <summary>
        /// Builds an enabled CfgBluetooth whose name keeps the constructor default, pushes it
        /// through updateConfiguration, then reconnects with the same object. Without a managed
        /// connector nothing is sent and the result is true.
        /// </summary>
        public bool reconnect(string hostname, uint port)
        {
            if ((m_internalConnector != null) && (m_internalConnector is IMicroserviceManagement))
            {
                var cfg = new CfgBluetooth() { enable = true, host = hostname, port = (int)port };
                (m_internalConnector as IMicroserviceManagement).updateConfiguration(cfg);

                return (m_internalConnector as IMicroserviceManagement).reconnect(cfg);
            }
            return true;
        }
        /// <summary>
        /// True without a managed connector; otherwise this is the connector's own disconnect
        /// result.
        /// </summary>
        public bool disconnect()
        {
            return (m_internalConnector == null) || (!(m_internalConnector is IMicroserviceManagement)) || (m_internalConnector as IMicroserviceManagement).disconnect();
        }

        /// <summary>
        /// Picks the connector from eBluetoothClientTypeInterface. bluetoothYesMan installs the
        /// mocked client; any other value leaves the current connector untouched and only logs.
        /// </summary>
        protected virtual void updateAdapters()
        {
            if(eBluetoothClientTypeInterface == enuBluetoothClientInterface.bluetoothYesMan)
            {
                m_internalConnector = new MockedBluetoothClientYESMAN();
                LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem("[DEBUG][updateAdapters] YESMAN Mocked adpater define.", SyvoMex.Log.EnuLogLevel.Debug));
            } else
            {
                LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem("[DEBUG][updateAdapters] no adpater define.", SyvoMex.Log.EnuLogLevel.Debug));
            }
        }

        /// <summary>
        /// A null connector is ignored. A non-null one replaces whatever was installed, including
        /// the mocked client, and sets the type to bluetooth_external_implementation.
        /// </summary>
        public void setConnector(IBluetoothBase connector)
        {
            if(connector != null)
            {
                m_internalConnector = connector;
                eBluetoothClientTypeInterface = enuBluetoothClientInterface.bluetooth_external_implementation;
                LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem("[DEBUG][setConnector] A implemented connector has been associated.", SyvoMex.Log.EnuLogLevel.Debug));
            }
        }
        /// <summary>
        /// A non-ERR_OK status from the connector is logged and still returned. No connector gives
        /// ERR_BLUETOOTH_INTERFACE_NON_INIT, and an exception gives ERR_UNHANDLED_EXCEPTION.
        /// </summary>
        public uint StartListening(ElbeTecFilter bleFilter)
        {
            try
            {
                if (m_internalConnector != null)
                {
                    uint stat = m_internalConnector.StartListening(bleFilter);
                    if (ErrorServiceHandlerBase.ERR_OK != stat)
                    {
                        //Log
                        LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem($"[ERROR][BluetoothBaseController] StartListening return with error : {stat}", SyvoMex.Log.EnuLogLevel.Error));
                    }
                    return stat;
                }
                else
                {
                    return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
                }
            }
            catch (Exception ex)
            {
                //Log
                LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem(ex));
                return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
        }
        /// <summary>
        /// No connector or an exception gives an empty list rather than null; otherwise the
        /// connector's list is returned directly.
        /// </summary>
        public List<ElbeTecScanResultItem> GetScannedDevices()
        {
            try
            {
                if (m_internalConnector != null)
                {
                    return m_internalConnector.GetScannedDevices();
                }
                else
                {
                    //Log
                    LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem("[ERROR][GetScannedDevices] GetDevices Scanned interface non initialized.", SyvoMex.Log.EnuLogLevel.Error));
                    return new List<ElbeTecScanResultItem>();
                }
            }
            catch (Exception ex)
            {
                //Log
                LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem(ex));
                return new List<ElbeTecScanResultItem>();
            }
        }
        /// <summary>
        /// Same handling as StartListening: logs a non-ERR_OK status and returns it.
        /// </summary>
        public uint StopListening()
        {
            try
            {
                if (m_internalConnector != null)
                {
                    uint stat = m_internalConnector.StopListening();
                    if (ErrorServiceHandlerBase.ERR_OK != stat)
                    {
                        //Log
                        LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem($"[ERROR][BluetoothBaseController] StopListening return with error : {stat}", SyvoMex.Log.EnuLogLevel.Error));
                    }
                    return stat;
                }
                else
                {
                    return ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT;
                }
            }
            catch (Exception ex)
            {
                //Log
                LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem(ex));
                return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
        }
        /// <summary>
        /// Forwards all five arguments unchanged. Failures come back as (code, text): the message
        /// for ERR_BLUETOOTH_INTERFACE_NON_INIT without a connector, or the exception message with
        /// ERR_UNHANDLED_EXCEPTION.
        /// </summary>
        public Tuple<uint, string> SendCommand(string macAddress, string command, string password = "", string arguments = "", bool isLongWaitCommand = false)
        {
            try
            {
                if (m_internalConnector != null)
                {
                    return m_internalConnector.SendCommand(macAddress, command, password, arguments, isLongWaitCommand);
                }
                else
                {
                    //Log
                    LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem("[ERROR][GetScannedDevices] GetDevices Scanned interface non initialized.", SyvoMex.Log.EnuLogLevel.Error));
                    return new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT, ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_BLUETOOTH_INTERFACE_NON_INIT));
                }
            }
            catch (Exception ex)
            {
                //Log
                LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem(ex));
                return new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION, ex.Message);
            }
        }
        /// <summary>
        /// Without a connector or on an exception, returns a default-constructed
        /// ElbeTecMicroserviceStatus instead of null.
        /// </summary>
        public ElbeTecMicroserviceStatus GetStatusService()
        {
            try
            {
                if (m_internalConnector != null)
                {
                    return m_internalConnector.GetStatusService();
                }
                else
                {
                    //Log
                    LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem("[ERROR][GetScannedDevices] GetDevices Scanned interface non initialized.", SyvoMex.Log.EnuLogLevel.Error));
                    return new ElbeTecMicroserviceStatus();
                }
            }
            catch (Exception ex)
            {
                //Log
                LoggerHandler.getInstance().Logger.add(new SyvoMex.Log.LogItem(ex));
                return new ElbeTecMicroserviceStatus();
            }
        }
        public uint SetUserInformation(string description, string informations, string username, string gpscoordinate)
        {
            return ErrorServiceHandlerBase.ERR_OK;
        }
        public List<string> getLog(int num_last_values_desired = -1)
        {
            return new List<string>();
        }
    }
}
