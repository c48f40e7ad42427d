using static daldeTra.Core.Bluetooth.Single.Client.ElbeTecClient;
using lanlaZa.Configuration;
using SyvoMex.Error;
using System;
using System.Collections.Generic;
using SyvoMex.Log;
using daldeTra.Core.Bluetooth.Single.Client;
using System.Linq;

namespace daldeTra.Core.Bluetooth.Connector
{
    /// <summary>
    /// Pool of authenticated ElbeTecClient instances keyed by their CfgBluetooth. Every lookup is a
    /// linear scan of the dictionary, and each method matches on a different field: Contain uses
    /// host and port, get(CfgBluetooth) uses CfgBluetooth.Equals, and the string overloads use id.
    /// </summary>
    public class BluetoothBasePool
    {
        #region private members
        private Dictionary<CfgBluetooth, ElbeTecClient> m_poolClients = new Dictionary<CfgBluetooth, ElbeTecClient>();
        #endregion private members

        #region constructors
        public BluetoothBasePool()
        {

        }
        #endregion constructors

        #region private methods
        /// <summary>
        /// Check if the pool contain the callback client for the target host.
        /// </summary>
        /// <param name="cfg">The target host client callback configuration for the host address.</param>
        /// <returns>A boolean status to know if the target host is in the pool.</returns>
        private bool Contain(CfgBluetooth cfg)
        {
            bool isContain = false;
            foreach (KeyValuePair<CfgBluetooth, ElbeTecClient> entry in m_poolClients)
            {
                // Two configurations count as the same target when both host and port match,
                // whatever their id. addClient relies on this to refuse a second client for the
                // same endpoint.
                if (entry.Key.host.Equals(cfg.host) && entry.Key.port == cfg.port)
                {
                    isContain = true;
                    break;
                }
            }
            return isContain;
        }
        #endregion private methods

        #region public methods
        /// <summary>
        /// Add a client to the pool.
        /// </summary>
        /// <param name="config">The configuration of the client microservice to add.</param>
        /// <returns>Error code. Otherwise a failure code or an exception raised.</returns>
        public UInt32 addClient(CfgBluetooth config)
        {
            try
            {
                // A client is stored only after it has connected and authenticated. On failure the
                // new client is dropped and the caller receives the authentication error code.
                if (!Contain(config))
                {
                    ElbeTecClient client = new ElbeTecClient();
                    UInt32 err_auth = authenticateClient(config, client);
                    if (ErrorServiceHandlerBase.ERR_OK != err_auth)
                    {
                        LoggerHandler.getInstance().Logger.add(new LogItem("[BluetoothBasePool]\t[addClient]\tRemove the client to the list because cannot authenticate id=" + config.id + " !"
                            , EnuLogLevel.Error));
                    }
                    else
                    {
                        m_poolClients.Add(config, client);
                    }
                    return err_auth;
                }
                LoggerHandler.getInstance().Logger.add(new LogItem("[BluetoothBasePool]\t[addClient]\tThe pool already contain an MS Bluetooth Base with id="
                        + config.id + " !", EnuLogLevel.Warning));
                // Adding a host and port already in the pool returns a warning code rather than
                // ERR_OK. The existing client is left untouched.
                return ErrorServiceHandlerBase.WARNING_BLUEMASTER_THE_POOL_OF_MS_ALREADY_CONTAIN_TARGET_ID;
            }
            catch (Exception ex)
            {
                // Manage for unhandled exception.
                LoggerHandler.getInstance().Logger.add(new LogItem(ex));
                return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
        }

        /// <summary>
        /// Remove the client from the pool and disconnect the GRPC connection
        /// if client was connected.
        /// </summary>
        /// <param name="msId">The microservice Id to disconnect.</param>
        /// <returns>Error code. Otherwise a failure code or an exception raised.</returns>
        public UInt32 removeClient(String msId)
        {
            try
            {
                CfgBluetooth target = null;
                // There is no break, so if several entries share msId, the last one enumerated is
                // the one removed.
                foreach (KeyValuePair<CfgBluetooth, ElbeTecClient> entry in m_poolClients)
                {
                    if (entry.Key.id.Equals(msId))
                    {
                        target = entry.Key;
                    }
                }

                if (null != target)
                {
                    // Disconnect.
                    UInt32 err_disc = disconnectClient(target);
                    if (ErrorServiceHandlerBase.ERR_OK != err_disc)
                    {
                        LoggerHandler.getInstance().Logger.add(new LogItem("[BluetoothBasePool]\t[removeClient]\tDisconnect client when try to remove client failed for id=" + msId + " !"
                           , EnuLogLevel.Error));
                    }
                    // Remove from the pool any ways !!!
                    m_poolClients.Remove(target);
                    // The entry is already gone from the pool even when this value reports a
                    // disconnect failure.
                    return err_disc;
                }
                else
                {
                    return ErrorServiceHandlerBase.ERR_BLUEMASTER_UNFOUND_MS_BLEBASE_ID;
                }
            }
            catch (Exception ex)
            {
                // Manage for unhandled exception.
                LoggerHandler.getInstance().Logger.add(new LogItem(ex));
                return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
        }

        /// <summary>
        /// Clear all the pool. In the result be sure that all the client session was
        /// disconnected with the GRPC connection.
        /// </summary>
        public void clearClients()
        {
            try
            {
                // Return codes from disconnectAuthentication are not checked. Only a thrown
                // exception stops the loop, and in that case Clear below is not reached, so the
                // remaining entries stay in the pool.
                foreach (KeyValuePair<CfgBluetooth, ElbeTecClient> entry in m_poolClients)
                {
                    entry.Value.disconnectAuthentication();
                }
                m_poolClients.Clear();
            }
            catch (Exception ex)
            {
                // Manage for unhandled exception.
                LoggerHandler.getInstance().Logger.add(new LogItem(ex));
            }
        }

        /// <summary>
        /// Try to connect a client binded on a microservice configuration.
        /// </summary>
        /// <param name="config">The microservice microservice to add.</param>
        /// <param name="client">The client to connect and authenticate.</param>
        /// <returns>Each error code. Otherwise a failure code or an exception raised.</returns>
        public UInt32 authenticateClient(CfgBluetooth config, ElbeTecClient client)
        {
            // Connection comes before authentication. A connect failure returns early without
            // attempting the login.
            if ((null != client) && (null != config))
            {
                // Open the GRPC connection to the host on port.
                UInt32 err_connect = client.connect(config.host, config.port);
                if (ErrorServiceHandlerBase.ERR_OK != err_connect)
                {
                    LoggerHandler.getInstance().Logger.add(new LogItem(
                          "[BluetoothBasePool]\t[authenticateClient]\t"
                        + "Connection to the bluetooth base microservice failed "
                        + "on host=" + config.host + " and port=" + config.port
                        + " with error code : " + err_connect + ".", EnuLogLevel.Error));
                    // The code returned by connect is only logged; callers receive this pool-level
                    // code instead.
                    return ErrorServiceHandlerBase.ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_CONNNECT_FAILED;
                }
                else
                {
                    // Try to create an authentication
                    UInt32 err_auth = client.connectAuthentication(config.login, config.password);
                    if (ErrorServiceHandlerBase.ERR_OK != err_auth)
                    {
                        LoggerHandler.getInstance().Logger.add(new LogItem(
                              "[BluetoothBasePool]\t[authenticateClient]\t"
                            + "Authentication to the bluetooth base microservice failed "
                            + "with login=" + config.login
                            + " with error code : " + err_auth + "."
                            , EnuLogLevel.Error));
                        // Authentication failures follow the same mapping: the client's own code
                        // is logged and replaced by this one.
                        return ErrorServiceHandlerBase.ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_AUTHENT_FAILED;
                    }
                }
                return ErrorServiceHandlerBase.ERR_OK;
            }
            LoggerHandler.getInstance().Logger.add(new LogItem("[BluetoothBasePool]\t[authenticateClient]\tCannot find the target id="
                + config.id + " to authenticate !", EnuLogLevel.Error));
            return ErrorServiceHandlerBase.ERR_BLUEMASTER_UNFOUND_ID_FOR_AUTHENTICATION;
        }

        /// <summary>
        /// Try to disconnect a client binded on a microservice configuration.
        /// </summary>
        /// <param name="config">The microservice configuration to disconnect.</param>
        /// <returns>Each error code. Otherwise a failure code or an exception raised.</returns>
        private UInt32 disconnectClient(CfgBluetooth config)
        {
            // The client is found by id, not by the config reference. The one disconnected is
            // therefore the first pool entry carrying config.id.
            ElbeTecClient Client = (null != config) ? get(config.id) : null;
            if ((null != Client) && (null != config))
            {
                // Try to close the authentication
                UInt32 err_auth = Client.disconnectAuthentication();
                if (ErrorServiceHandlerBase.ERR_OK != err_auth)
                {
                    LoggerHandler.getInstance().Logger.add(new LogItem(
                          "[BluetoothBasePool]\t[disconnectClient]\t"
                        + "Disconnection to the bluetooth base microservice failed "
                        + "on host=" + config.host + " and port=" + config.port
                        + " with error code : " + err_auth + "."
                        , EnuLogLevel.Error));
                    return ErrorServiceHandlerBase.ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_DISCONNNECT_FAILED;
                }
                return ErrorServiceHandlerBase.ERR_OK;
            }
            LoggerHandler.getInstance().Logger.add(new LogItem("[BluetoothBasePool]\t[disconnectClient]\tCannot find the target id="
                   + config?.id + " to authenticate !", EnuLogLevel.Error));
            return ErrorServiceHandlerBase.ERR_BLUEMASTER_UNFOUND_ID_FOR_AUTHENTICATION;
        }

        /// <summary>
        /// Get the callback client binded with the configuration microservice.
        /// </summary>
        /// <param name="config">The configuration microservice.</param>
        /// <returns>the callback client or null value.</returns>
        public ElbeTecClient get(CfgBluetooth config)
        {
            ElbeTecClient client = null;
            foreach (KeyValuePair<CfgBluetooth, ElbeTecClient> entry in m_poolClients)
            {
                // This matches with CfgBluetooth.Equals, which need not agree with the
                // host-and-port match used by Contain.
                if (entry.Key.Equals(config))
                {
                    client = entry.Value;
                    break;
                }
            }
            return client;
        }

        /// <summary>
        /// Get the callback client by the object 'CfgBluetooth' identifier.
        /// </summary>
        /// <param name="micorservice_id">The microservice Id.</param>
        /// <returns>the client object callback.</returns>
        public ElbeTecClient get(String micorservice_id)
        {
            ElbeTecClient client = null;
            foreach (KeyValuePair<CfgBluetooth, ElbeTecClient> entry in m_poolClients)
            {
                // The first entry whose id matches wins. Null is returned when no entry matches.
                if (entry.Key.id.Equals(micorservice_id))
                {
                    client = entry.Value;
                    break;
                }
            }
            return client;
        }
        /// <summary>
        /// Get the configuration of the target microservice identifier.
        /// </summary>
        /// <param name="micorservice_id">The microservice identifier.</param>
        /// <returns>The target microservice.</returns>
        public CfgBluetooth getConfiguration(String micorservice_id)
        {
            CfgBluetooth config = null;
            foreach (KeyValuePair<CfgBluetooth, ElbeTecClient> entry in m_poolClients)
            {
                if (entry.Key.id.Equals(micorservice_id))
                {
                    config = entry.Key;
                    break;
                }
            }
            return config;
        }

        /// <summary>
        /// Get all the targets configurations saved on the MS Bluetooth base.
        /// </summary>
        /// <returns>The list of the MS Bluetooth base configurations.</returns>
        public List<CfgBluetooth> getAllConfigurations()
        {
            // ToList copies the keys into a new list, so callers can change the list without
            // altering the pool. The CfgBluetooth objects in it are still the pool's own keys.
            return m_poolClients.Keys.ToList<CfgBluetooth>();
        }

        /// <summary>
        /// Get all the targets clients saved on the MS Bluetooth base.
        /// </summary>
        /// <returns>The list of the MS Bluetooth base clients.</returns>
        public List<ElbeTecClient> getAllClients()
        {
            return m_poolClients.Values.ToList<ElbeTecClient>();
        }
        #endregion public methods
    }
}
