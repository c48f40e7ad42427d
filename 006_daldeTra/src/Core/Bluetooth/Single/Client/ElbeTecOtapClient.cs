using ElbeTecOtap;
using JalnotorCommon;
using static ElbeTecOtap.ElbeTecOtapPublicService;
using SyvoMex.Error;

using System;

using static daldeTra.Core.Bluetooth.Interfaces.IBluetoothOtap;
using SyvoMex.Log;
using JalnotorAuthentication;

namespace daldeTra.Core.Bluetooth.Single.Client
{
    /// <summary>
    /// gRPC client for the OTAP microservice. m_bleotapClient stays null until connect(host, port)
    /// succeeds. Only GetServiceStatus, connectAuthentication and disconnectAuthentication test for
    /// null and report ERR_CLIENT_NOT_CONNECTED. The other calls let the null access fall into
    /// their catch and HandleClientException.
    /// </summary>
    public class ElbeTecOtapClient: JalnotorGrpcClientBase, daldeTra.Core.Bluetooth.Interfaces.IBluetoothOtap
    {
        #region (class) members
        private ElbeTecOtapPublicServiceClient m_bleotapClient;
        #endregion (class) members

        #region constructors
        public ElbeTecOtapClient()
        {
            // we do nothing with the logger set, B/C we al know that
            // the logger is a sigletorn and the instance is already instancying
            // on SyvoMex project, independantly the client is running B/C
            // the logger is shared by all the project
        }
        #endregion constructors

        #region get methods
        /// <summary>
        /// Check if the bluetooth base take a OTAP actif in pending,
        /// it means if an OTAP file ready to be send.
        /// </summary>
        /// <returns>OTAP status true for ready OTAP.</returns>
        public bool CheckOtapReady()
        {
            bool isOtapReady = false;
            try
            {
                JalnotorInputBaseRequest request = getRequest();
                JalnotorOtapReadyResult result = m_bleotapClient.CheckOtapReady(request);
                // A non-OK error code and a thrown exception both yield false, so false does not
                // distinguish "not ready" from "call failed".
                if (ErrorServiceHandlerBase.ERR_OK == result.Error.Error)
                {
                    isOtapReady = result.IsOtapReady;
                }
                return isOtapReady;
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                return false;
            }
        }
        #endregion get methods

        #region public methods
        /// <summary>
        /// Method which configures the BLE microservice.
        /// </summary>
        /// <param name="ble_base_hostname">Micoservice BLE base host name.</param>
        /// <param name="ble_base_port">Micoservice BLE base host port.</param>
        /// <param name="nordic_port_com">The Port COM to communicate with the Bluteooth Nordic device.</param>
        /// <param name="authetication_base_hostname">Micoservice authentication base host name, can be empty.</param>
        /// <param name="authetication_base_port">Micoservice authentication base port, can be empty.</param>
        /// <returns>Error code.</returns>
        public UInt32 ConfigureService(String ble_base_hostname, UInt32 ble_base_port, String nordic_port_com, String authetication_base_hostname = "", UInt32 authetication_base_port = 0)
        {
            try
            {
                JalnotorConfigurationServiceRequest request = new JalnotorConfigurationServiceRequest();
                request.BleBaseMicroserviceHostname = ble_base_hostname;
                request.BleBaseMicroservicePort = ble_base_port;
                // The defaults "" and 0 are passed through unchanged. Nothing here checks whether
                // the authentication service fields are set.
                request.AuthenticationMicroserviceHostname = authetication_base_hostname;
                request.AuthenticationMicroservicePort = authetication_base_port;
                request.NordicDevicePortCom = nordic_port_com;
                request.Request = getRequest();

                JalnotorConfigurationServiceResponse result = m_bleotapClient.ConfigureService(request);
                // The service's error code is returned as is, without translation.
                return result.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        /// <summary>
        /// Configure a smart tag with an json confiuration and
        /// json value configuration write on or write many correspondante
        /// to the tag configuration.
        /// </summary>
        /// <param name="mac_address">The mac address of the tag to configure.</param>
        /// <param name="password">The tag crypted password.</param>
        /// <param name="config">The configuration json string.</param>
        /// <param name="value">The value configuration json string, can be empty.</param>
        /// <returns>Error code.</returns>
        public UInt32 ConfigureTag(String mac_address, String password, String config, String value = "")
        {
            try
            {
                JalnotorConfigurationTagRequest request = new JalnotorConfigurationTagRequest();
                request.TargetMacAddress = mac_address;
                request.TagPassword = password;
                request.TagConfigurationBuffer = config;
                request.TagValuesBuffer = value;
                request.Request = getRequest();

                JalnotorConfigurationTagResponse result = m_bleotapClient.ConfigureTag(request);
                return result.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        /// <summary>
        /// Get the current status of the service base combinated to the authentication
        /// base component if exist.
        /// </summary>
        /// <returns>The service status.</returns>
        public ElbeTecOtapMicroserviceStatus GetServiceStatus()
        {
            try
            {
                if (null == m_bleotapClient)
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);
                }
                JalnotorInputBaseRequest request = getRequest();
                return m_bleotapClient.GetServiceStatus(request);
            }
            catch (Exception ex)
            {
                // This method never throws. Any failure, including a missing connection, comes
                // back as a status whose LastError holds ERR_UNHANDLED_EXCEPTION plus the
                // exception messages. The ERR_CLIENT_NOT_CONNECTED code thrown above is therefore
                // not what the caller sees.
                ElbeTecOtapMicroserviceStatus result = new ElbeTecOtapMicroserviceStatus();
                result.LastError = new JalnotorError();
                result.LastError.LastErrorMessage = ex.Message;
                // Set to an empty string rather than null when there is no inner exception.
                result.LastError.LastExceptionMessage = ex.InnerException?.Message ?? string.Empty;
                result.LastError.Error = ErrorServiceHandlerClient.ERR_UNHANDLED_EXCEPTION;
                return result;
            }
        }

        /// <summary>
        /// Method to upload an Binary OTAP file between the options file.
        /// Also there is an upload option to upload the binary file nordic_otap.bin
        /// or no via the Force upload flag.
        /// </summary>
        /// <param name="mac_address">The tag mac Address target.</param>
        /// <param name="password">The tag target password crypted.</param>
        /// <param name="otap_file_path">The OTAP file to send.</param>
        /// <param name="force_upload_otap_nrf">A flag to force upload of nordic_otap.bin file.</param>
        /// <returns>Error code.</returns>
        public UInt32 Otap(String mac_address, String password, String otap_file_path, bool force_upload_otap_nrf = true)
        {
            try
            {
                // An empty or null MAC address is rejected before any request is built or sent.
                if (String.IsNullOrEmpty(mac_address))
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_BLUETOOTH_EMPTY_MAC_ADDRESS);
                }

                JalnotorOtapRequest request = new JalnotorOtapRequest();
                request.TagMacAddress = mac_address;
                request.TagPassword = password;
                request.OtapFilePath = otap_file_path;
                // force_upload_otap_nrf defaults to true, so callers that omit it always request
                // the upload.
                request.ForceUploadOtapNrf = force_upload_otap_nrf;
                request.Request = getRequest();

                JalnotorOtapResponse result = m_bleotapClient.Otap(request);
                return result.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        /// <summary>
        /// Method to upload an Binary OTAP file nordic_otap.bin to the Nordic Device.
        /// </summary>
        /// <param name="file_path">The full path file to upload.</param>
        /// <returns>Error code.</returns>
        public uint UploadOtapFile(String file_path)
        {
            try
            {
                JalnotorOtapUploadRequest request = new JalnotorOtapUploadRequest();
                request.OtapFilePath = file_path;
                request.OtapFileDest = string.Empty;
                request.Request = getRequest();

                var result = m_bleotapClient.UploadOtapFile(request);
                return result.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }
        #endregion public methods

        #region IAuthentication interface methods
        /// <summary>
        /// Check connection for authentication.
        /// </summary>
        /// <param name="login">Login.</param>
        /// <param name="password">Password.</param>
        /// <returns>Error code.</returns>
        public UInt32 connectAuthentication(String login, String password)
        {
            try
            {
                // The checks run in this order, so a call with both login and password empty
                // reports ERR_INVALID_LOGIN. Neither check needs a connection.
                if (string.IsNullOrEmpty(login))
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                }
                if (string.IsNullOrEmpty(password))
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_PASSWORD);
                }
                if (null == m_bleotapClient)
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);
                }
                JalnotorAuthenticationRequest authenticationrequest = new JalnotorAuthenticationRequest();
                authenticationrequest.Login = login;
                // The password is sent in the request's Certificate field.
                authenticationrequest.Certificate = password;
                authenticationrequest.Request = getRequest();

                JalnotorAuthenticationResponse _response = m_bleotapClient.Connect(authenticationrequest);
                if (ErrorServiceHandlerBase.ERR_OK == _response.Error.Error)
                {
                    // The session id changes only on success. On failure the previous id is kept
                    // and only m_strLastErrorMessage is set.
                    m_strInternalSessionId = _response.SessionId;
                }
                else
                {
                    m_strLastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(_response.Error.Error);
                }
                return _response.Error.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        /// <summary>
        /// Disconnect all the client session.
        /// </summary>
        /// <returns>Each erro code.</returns>
        public UInt32 disconnectAuthentication()
        {
            try
            {
                if (null == m_bleotapClient)
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);
                }
                JalnotorInputBaseRequest request = getRequest();
                JalnotorError _response = m_bleotapClient.Disconnect(request);
                if (ErrorServiceHandlerBase.ERR_OK == _response.Error)
                {
                    // The session id is cleared only when the server confirms the disconnect. On
                    // an error code it is kept.
                    m_strInternalSessionId = String.Empty;
                } 
                return _response.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }
        #endregion IAuthentication interface methods

        #region JalnotorGrpcClientBase interface methods
        /// <summary>
        /// Establish the connection with the GRPC server
        /// </summary>
        /// <returns>Error code.</returns>
        public override UInt32 connect()
        {
            // Reconnects using the host and port stored by the last connect(host, port) call.
            return connect(m_strHost, m_iPort);
        }

        /// <summary>
        /// Establish connection from client to microservice.
        /// </summary>
        /// <param name="host">Host name.</param>
        /// <param name="port">Host port.</param>
        /// <returns>Error code.</returns>
        public override UInt32 connect(String host, int port)
        {
            try
            {
                if (String.IsNullOrEmpty(host))
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS);
                }
                // Only negative ports are rejected; 0 passes.
                if (port < 0)
                {
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_PORT_VALUE);
                }

                // Host and port are stored before openChannel runs. If opening the channel throws,
                // a later connect() retries with these new values.
                m_strHost = host;
                m_iPort = port;
                // Each call replaces m_bleotapClient with a client on a newly opened channel.
                m_bleotapClient = new ElbeTecOtapPublicServiceClient(
                    openChannel(m_strHost, m_iPort)
                );
                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }
        #endregion JalnotorGrpcClientBase interface methods
    }
}
