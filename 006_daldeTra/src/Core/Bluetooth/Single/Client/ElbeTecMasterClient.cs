/*
 * Client for a gRPC Bluetooth master service: it opens a channel, authenticates, manages the
 * server's list of microservices, starts and stops scanning on chosen service ids, and streams
 * scan results back as JSON strings through evBluetoothDataReceived. connect must run first,
 * because each RPC goes through m_bleMasterClient and each request carries getRequest() from the
 * base class. Service ids that the server confirms as scanning are mirrored in a local list
 * guarded by m_mutex. Each live data stream runs on its own thread, registered in m_streamingPool
 * under the request's ClientId, and the stop path uses that entry to cancel it. Most failures come
 * back as uint error codes, empty results or false instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Grpc.Core;
using ElbeTec;
using JalnotorCommon;
using JalnotorAuthentication;
using SyvoMex.Error;
using jalnotorMicroservicesGrpc.Constant;
using daldeTra.Core.Bluetooth.Interfaces;
using daldeTra.Tools;

namespace daldeTra.Core.Bluetooth.Single.Client
{
    public class ElbeTecMasterClient : JalnotorGrpcClientBase, IBluetoothMaster
    {
        /// <summary>
        /// Stays null until connect(host, port) succeeds. connectAuthentication,
        /// disconnectAuthentication, startBluetoothDataFlow, stopBluetoothDataFlow and
        /// getServiceStatus check for null and return ERR_CLIENT_NOT_CONNECTED. The other methods
        /// let the null reference throw into their catch blocks.
        /// </summary>
        private ElbeTecMasterPublicService.ElbeTecMasterPublicServiceClient m_bleMasterClient;
        /// <summary>
        /// Service ids the server reported in UpdatedServicesId after a successful start, minus
        /// those reported after a successful stop. addScanningIds keeps each id at most once. All
        /// reads and writes happen while m_mutex is held.
        /// </summary>
        private List<string> m_internalScanningIds = new List<string>();
        /// <summary>
        /// Guards only m_internalScanningIds. The streaming pool uses its own lock statement
        /// instead.
        /// </summary>
        private Mutex m_mutex = new Mutex();
        /// <summary>
        /// Maps a ClientId to the StreamingThread reading that client's data flow, so there is at
        /// most one stream per ClientId. Every access locks the dictionary itself, because stream
        /// threads and API callers touch it concurrently.
        /// </summary>
        private Dictionary<string, StreamingThread> m_streamingPool = new Dictionary<string, StreamingThread>();

        /// <summary>
        /// Raised on the streaming thread with each JSON result, so handlers run off the caller's
        /// thread. An exception thrown by a handler ends that stream through its catch block.
        /// </summary>
        public event BluetoothDataReceivedEventHandler evBluetoothDataReceived;

        #region BLUETOOTH MASTER CLIENT BASE  CONNECTION OVERRIDE
        public ElbeTecMasterClient()
        {}

        public override uint connect()
        {
            // Reuses the host and port held by the base class, which connect(host, port) sets.
            return connect(m_strHost, m_iPort);
        }


        /// <summary>
        /// Port 0 passes this check, although AddMicroservice rejects 0. Only the channel and
        /// client stub are created here; no RPC is made, so an unreachable server only shows up on
        /// the first call.
        /// </summary>
        public override uint connect(string host, int port)
        {
            try
            {
                // Check host address
                if (string.IsNullOrEmpty(host))
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS);
                // Check port
                if (port < 0)
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_PORT_VALUE);

                // Set application addresses
                m_strHost = host;
                // Host and port are stored before the channel opens, so a failing openChannel
                // still leaves these values in place for a later connect().
                m_iPort = port;

                // Instanciate channel
                m_bleMasterClient = new ElbeTecMasterPublicService.ElbeTecMasterPublicServiceClient(openChannel(m_strHost, m_iPort));
            }
            catch(Exception ex)
            {
                // HandleClientException turns the exception into the uint code returned to the
                // caller instead of ERR_OK.
                return HandleClientException(ex);
            }
            return ErrorServiceHandlerBase.ERR_OK;
        }


        // Authent Client
        public uint connectAuthentication(string login, string password)
        {
            try
            {
                // Check login
                if (string.IsNullOrEmpty(login))
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                // Check password
                if (string.IsNullOrEmpty(password))
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_PASSWORD);
                // Check if client address instanciated
                if (m_bleMasterClient == null)
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);

                // build request
                JalnotorAuthenticationRequest request = new JalnotorAuthenticationRequest();
                request.Login = login;
                // The password is sent in the Certificate field of the authentication request.
                request.Certificate = password;
                request.Request = getRequest();

                JalnotorAuthenticationResponse response = m_bleMasterClient.Connect(request);

                // Update or not session id
                if (ErrorServiceHandlerBase.ERR_OK == response.Error.Error)
                {
                    // The server's session id is kept only on success. On failure the previously
                    // stored id stays unchanged.
                    m_strInternalSessionId = response.SessionId;
                }
                else
                {
                    m_strLastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(response.Error.Error);
                }

                // The server's own error code is returned on both paths, so a rejected login shows
                // up here as a non-OK code and not as an exception.
                return response.Error.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        public uint disconnectAuthentication()
        {
            try
            {
                // Check if client address instanciated
                if (m_bleMasterClient == null)
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);

                // Build request
                JalnotorCommon.JalnotorInputBaseRequest request = getRequest();
                JalnotorError response = m_bleMasterClient.Disconnect(request);
                // Only a non-OK reply records a message. The code is returned either way.
                if (ErrorServiceHandlerBase.ERR_OK != response.Error)
                {
                    m_strLastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(response.Error);
                }
                return response.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }
        #endregion

        #region Microservice management
        /// <summary>
        /// Arguments are validated before the try block, so invalid input returns its error without
        /// contacting the server. Optional strings default to empty and are sent as they are.
        /// </summary>
        public Tuple<uint, string> AddMicroservice(string hostname, uint port, string username = "", string login = "", string password = "")
        {
            // Check host address
            if (string.IsNullOrEmpty(hostname))
                return new Tuple<uint, string>(ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS, string.Empty);
            // Check port
            if (port == 0)
                return new Tuple<uint, string>(ErrorServiceHandlerClient.ERR_INVALID_PORT_VALUE, string.Empty);

            try
            {
                JalnotorManageMicroserviceRequest request = new JalnotorManageMicroserviceRequest();
                request.Request = getRequest();
                request.MicroserviceInfos = new JalnotorMicroserviceItem();
                request.MicroserviceInfos.Hostname = hostname;
                request.MicroserviceInfos.Port = port;
                request.MicroserviceInfos.MicroserviceUsername = username;
                request.MicroserviceInfos.MicroserviceId = string.Empty;
                request.MicroserviceInfos.Login = login;
                request.MicroserviceInfos.Password = password;

                string microserviceId = string.Empty;
                JalnotorMicroserviceAddResult result = m_bleMasterClient.AddMicroservice(request);
                // The id is taken only when the server echoes back exactly the hostname, port and
                // username it was given; Equals is an ordinal, case-sensitive comparison. For
                // example, sending "hostA" and getting back "HOSTA" returns the server's OK code
                // with an empty id, so callers should check the id as well as the code.
                if (ErrorServiceHandlerBase.ERR_OK == result.Error.Error)
                {
                    if (result.Item.Hostname.Equals(hostname) &&
                        port == result.Item.Port &&
                        result.Item.MicroserviceUsername.Equals(username))
                    {
                        microserviceId = result.Item.MicroserviceId;
                    }
                }
                return new Tuple<uint, string>(result.Error.Error, microserviceId);
            }
            catch (Exception ex)
            {
                // Unlike most methods here, this one does not call HandleClientException. It
                // stores the exception text and reports ERR_UNHANDLED_EXCEPTION with no id.
                m_strLastErrorMessage = ex.Message;
                return new Tuple<uint, string>(ErrorServiceHandlerClient.ERR_UNHANDLED_EXCEPTION, string.Empty);
            }
        }

        public uint DeleteMicroservice(string microservice_id, string hostname = "")
        {
            try
            {
                // Check host address
                if (string.IsNullOrEmpty(microservice_id))
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS);

                JalnotorManageMicroserviceRequest request = new JalnotorManageMicroserviceRequest();
                request.Request = getRequest();
                request.MicroserviceInfos = new JalnotorMicroserviceItem();
                request.MicroserviceInfos.Hostname = hostname;
                // The port is always the fixed Bluetooth remote API constant, whatever service is
                // being deleted. The hostname may stay empty.
                request.MicroserviceInfos.Port = JalnotorGrpcConstants.PORT_BLUETOOTH_REMOTE_API;
                request.MicroserviceInfos.MicroserviceUsername = string.Empty;
                request.MicroserviceInfos.MicroserviceId = microservice_id;

                JalnotorError response = m_bleMasterClient.DeleteMicroservice(request);
                return response.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        public JalnotorMicroserviceListResult ListMicroservices()
        {
            try
            {
                JalnotorInputBaseRequest request = getRequest();
                return m_bleMasterClient.ListMicroservices(request);
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                // On failure the caller gets an empty list result, which looks the same as a
                // server with no microservices. The handled error is the only trace of the
                // difference.
                return new JalnotorMicroserviceListResult();
            }
        }

        public JalnotorMicroserviceListResult GetMicroservicesInfos(string microservice_id)
        {
            try
            {
                // Check host address
                if (null == microservice_id)
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS);

                JalnotorMicroserviceGetInfosRequest request = new JalnotorMicroserviceGetInfosRequest();
                request.Request = getRequest();
                request.TargetId = microservice_id;

                return m_bleMasterClient.GetMicroservicesInfos(request);
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                return new JalnotorMicroserviceListResult();
            }
        }

        public bool ClearMicroservices()
        {
            try
            {
                JalnotorInputBaseRequest request = getRequest();
                JalnotorError result = m_bleMasterClient.ClearMicroservices(request);
                // A null reply or an ERR_OK reply both count as success. Only a non-OK code or an
                // exception gives false.
                if (null != result && ErrorServiceHandlerBase.ERR_OK != result.Error)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                m_strLastErrorMessage = ex.Message;
                return false;
            }
        }
        #endregion

        #region Bluetooth Microservice functions

        public uint startBluetoothScanner(ElbeTecFilter bleFilter, List<string> startServiceIds)
        {
            try
            {
                // Add constant filter
                ElbeTecMasterScanRequest request = new ElbeTecMasterScanRequest();
                request.ScanMode = ElbeTecMasterScanRequest.Types.ScanMode.Start;
                // The requested ids go to the server, but only the ids it returns in
                // UpdatedServicesId are added to the local list. An id the server did not accept
                // is therefore not tracked.
                foreach (string startId in startServiceIds)
                {
                    request.TargetServicesId.Add(startId);
                }
                request.ScanRequest = new ElbeTecScanningRequest();
                request.ScanRequest.Request = getRequest();
                // The request holds a clone of the caller's filter, not the caller's instance.
                request.ScanRequest.Filter = bleFilter.Clone();

                ElbeTecMasterScanResult response = m_bleMasterClient.StartBluetoothListening(request);
                if (ErrorServiceHandlerBase.ERR_OK == response.Error.Error)
                {
                    foreach (string id in response.UpdatedServicesId)
                    {
                        addScanningIds(id);
                    }
                }

                return response.Error.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        public List<ElbeTecScanResultItem> getAllScannedDevices()
        {
            try
            {
                List<ElbeTecScanResultItem> allDevice = new List<ElbeTecScanResultItem>();
                JalnotorInputBaseRequest request = getRequest();
                // Each item is one microservice's answer. Its scanned results are flattened into a
                // single list, so the result no longer shows which microservice saw which device.
                foreach (ElbeTecMasterScanResultItem result in m_bleMasterClient.GetScannedDevices(request).Results)
                {
                    foreach (ElbeTecScanResultItem masterResult in result.MicroserviceResult.Scanned.Results)
                    {
                        allDevice.Add(masterResult);
                    }
                }
                return allDevice;
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                return new List<ElbeTecScanResultItem>();
            }
        }

        public List<ElbeTecMasterScanResultItem> getLastScannedDevices()
        {
            try
            {
                List<ElbeTecMasterScanResultItem> lastDevices = new List<ElbeTecMasterScanResultItem>();
                JalnotorInputBaseRequest request = getRequest();
                // Same RPC as getAllScannedDevices, but the per-microservice items are kept whole
                // instead of flattened.
                foreach (ElbeTecMasterScanResultItem result in m_bleMasterClient.GetScannedDevices(request).Results)
                {
                    lastDevices.Add(result);
                }
                return lastDevices;
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                return new List<ElbeTecMasterScanResultItem>();
            }
        }

        public List<string> getJsonScannedDevices()
        {
            try
            {
                List<string> lastDevices = new List<string>();
                JalnotorInputBaseRequest request = getRequest();
                // Each element is one JSON string as the server produced it. The strings are
                // copied without parsing.
                foreach (string result in m_bleMasterClient.GetJsonScannedDevices(request).Results)
                {
                    lastDevices.Add(result);
                }
                return lastDevices;
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                return new List<string>();
            }
        }

        public uint stopBluetoothScanner(List<string> stopServiceIds)
        {
            try
            {
                // Add constant filter
                ElbeTecMasterScanRequest request = new ElbeTecMasterScanRequest();
                request.ScanMode = ElbeTecMasterScanRequest.Types.ScanMode.Stop;
                foreach (string stopId in stopServiceIds)
                {
                    request.TargetServicesId.Add(stopId);
                }
                request.ScanRequest = new ElbeTecScanningRequest();
                request.ScanRequest.Request = getRequest();
                // A stop request carries an empty filter; the caller's filter is not needed to
                // stop.
                request.ScanRequest.Filter = new ElbeTecFilter();

                ElbeTecMasterScanResult response = m_bleMasterClient.StopBluetoothListening(request);
                if (ErrorServiceHandlerBase.ERR_OK == response.Error.Error)
                {
                    // Only ids the server confirms as stopped are removed locally. A requested id
                    // missing from the reply stays in the list.
                    foreach (string id in response.UpdatedServicesId)
                    {
                        removeScanningIds(id);
                    }
                }
                return response.Error.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        public string[] getScanningIds()
        {
            try
            {
                string[] getIds = new string[] { };
                // WaitOne with no timeout blocks until the mutex is free. The copy into a new
                // array gives callers a snapshot that later add and remove calls do not change.
                if (m_mutex.WaitOne())
                {
                    getIds = new string[m_internalScanningIds.Count];
                    m_internalScanningIds.CopyTo(getIds);
                    m_mutex.ReleaseMutex();
                }
                return getIds;
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                return new string[] { };
            }
        }

        /// <summary>
        /// Runs as the start routine of a dedicated thread. Because it is async void, that thread
        /// returns at the first await, and the rest of the loop continues on whatever thread
        /// completes each MoveNext. Anything other than an ElbeTecMasterScanRequest argument skips
        /// straight to the cleanup at the end.
        /// </summary>
        async void streamBluetoothDataFlow(object data)
        {
            // Instanciate staming thread
            StreamingThread st = new StreamingThread();
            // A fresh token source is created for each stream. stopBluetoothDataFlow reaches it
            // through the pool entry to cancel the read.
            st.CancellationToken = new CancellationTokenSource();
            st.setCancellation(false);
            try
            {
                if(data is ElbeTecMasterScanRequest)
                {
                    ElbeTecMasterScanRequest request = data as ElbeTecMasterScanRequest;
                    // Get and read data flow
                    using (AsyncServerStreamingCall<ElbeTecMasterScanJsonResult> serverStream = m_bleMasterClient.StartBluetoothDataFlow(request))
                    {
                        // Update items
                        st.ClientId = request.ScanRequest.Request.ClientId;
                        // Add to pool. A second start that raced this one finds the entry taken
                        // and ends here, closing its own stream and leaving the first one's entry.
                        lock (m_streamingPool)
                        {
                            if (!m_streamingPool.TryAdd(request.ScanRequest.Request.ClientId, st))
                                return;
                        }
                        // The loop ends when the server completes the stream. If the token is
                        // cancelled, MoveNext ends the read with an exception, which lands in the
                        // catch and then the pool cleanup below.
                        while (await serverStream.ResponseStream.MoveNext(st.CancellationToken.Token))
                        {
                            ElbeTecMasterScanJsonResult item = serverStream.ResponseStream.Current;
                            if (null != item)
                            {
                                // A close request removes the pool entry, which lets a new start
                                // for this ClientId begin. This stream keeps reading until the
                                // server finishes it or the token is cancelled.
                                if (item.CloseStreamingRequest)
                                {
                                    // Remove from pool
                                    lock (m_streamingPool)
                                    {
                                        m_streamingPool.Remove(request.ScanRequest.Request.ClientId);
                                    }
                                }
                                else
                                {
                                    // Raise event with data received
                                    evBluetoothDataReceived?.Invoke(this, item.Jsonresult);
                                }
                            }

                            // The 10 ms pause per item caps this loop at roughly 100 items a
                            // second. While it waits, it blocks the thread running this
                            // continuation.
                            Thread.Sleep(10);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
            }
            // The early return after a failed TryAdd skips this block, so a thread that lost the
            // race never removes the winner's entry. The ContainsKey check keeps a second removal
            // harmless when a close request already removed the entry.
            lock (m_streamingPool)
            {
                if (m_streamingPool.ContainsKey(st.ClientId))
                {
                    m_streamingPool.Remove(st.ClientId);
                }
            }
        }

        /// <summary>
        /// Returns ERR_OK as soon as the reading thread has started, before the server stream is
        /// open. Errors while opening or reading the stream only reach HandleClientException, not
        /// this return value.
        /// </summary>
        public uint startBluetoothDataFlow(ElbeTecFilter bleFilter, List<string> startServiceIds)
        {
            try
            {
                // Check if client address instanciated
                if (m_bleMasterClient == null)
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);

                // Add constant filter
                ElbeTecMasterScanRequest request = new ElbeTecMasterScanRequest();
                request.ScanMode = ElbeTecMasterScanRequest.Types.ScanMode.Start;
                foreach (string startId in startServiceIds)
                {
                    request.TargetServicesId.Add(startId);
                }
                request.ScanRequest = new ElbeTecScanningRequest();
                request.ScanRequest.Request = getRequest();
                // This request is not sent by this method. It carries the ClientId used for the
                // pool check and becomes the argument of the streaming thread, while
                // startBluetoothScanner builds and sends its own request from the same filter and
                // ids.
                request.ScanRequest.Filter = bleFilter.Clone();

                uint result = startBluetoothScanner(bleFilter, startServiceIds);
                // A failed scanner start is accepted as long as some service is already scanning.
                // For example, if an earlier start left "a" in the list and this start fails,
                // streaming still begins. With an empty list, the call fails before any thread
                // starts.
                if (ErrorServiceHandlerBase.ERR_OK != result && getScanningIds().Length == 0)
                {
                    return ErrorServiceHandlerClient.ERR_BLUEMASTER_NOT_ENOUGHT_SCANNING_SERVICE;
                }

                bool started;
                lock (m_streamingPool)
                {
                    // The check and the later TryAdd in the thread take the lock separately. A
                    // second call arriving between them is handled by TryAdd inside
                    // streamBluetoothDataFlow.
                    started = m_streamingPool.ContainsKey(request.ScanRequest.Request.ClientId);
                }
                if (!started)
                {
                    // Start thread
                    Thread t = new Thread(new ParameterizedThreadStart(streamBluetoothDataFlow));
                    t.Start(request);
                }
                else
                {
                    // A stream for this ClientId already exists, either running or registered.
                    // Scanning may still have been started by startBluetoothScanner above.
                    return ErrorServiceHandlerClient.ERR_KO;
                }

                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        public uint stopBluetoothDataFlow(List<string> stopServiceIds)
        {
            try
            {
                // Check if client address instanciated
                if (m_bleMasterClient == null)
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);

                // Update all services Ids
                ElbeTecMasterScanRequest request = new ElbeTecMasterScanRequest();
                request.ScanMode = ElbeTecMasterScanRequest.Types.ScanMode.Stop;
                foreach (string stopId in stopServiceIds)
                {
                    request.TargetServicesId.Add(stopId);
                }
                request.ScanRequest = new ElbeTecScanningRequest();
                request.ScanRequest.Request = getRequest();
                request.ScanRequest.Filter = new ElbeTecFilter();

                // Stop streaming thread
                lock (m_streamingPool)
                {
                    // The lookup uses the ClientId of a new getRequest(). It only finds the
                    // running stream when getRequest returns the same ClientId it returned when
                    // the flow was started.
                    if (m_streamingPool.ContainsKey(request.ScanRequest.Request.ClientId))
                    {
                        m_streamingPool[request.ScanRequest.Request.ClientId].setCancellation(true);
                        // Force thread cancellation
                        m_streamingPool[request.ScanRequest.Request.ClientId].CancellationToken.Cancel();
                    }
                }

                JalnotorError response = m_bleMasterClient.StopBluetoothDataFlow(request);
                uint result = stopBluetoothScanner(stopServiceIds);
                // Mirrors the start check. A failed scanner stop is reported as too many scanning
                // services only when ids are still tracked. For example, a failed stop with an
                // empty list returns the data-flow stop code, even though the scanner stop failed.
                if (ErrorServiceHandlerBase.ERR_OK != result && getScanningIds().Length > 0)
                {
                    return ErrorServiceHandlerClient.ERR_BLUEMASTER_TOO_MUCH_SCANNING_SERVICE;
                }
                return response.Error;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        /// <summary>
        /// Returns true only when the id was not already present and was added. A duplicate id
        /// leaves the list unchanged and returns false. ForEach visits every element even after a
        /// match is found.
        /// </summary>
        private bool addScanningIds(string id)
        {
            try
            {
                bool exist = false;
                bool result = false;
                if (m_mutex.WaitOne())
                {
                    m_internalScanningIds.ForEach(internalId =>
                    {
                        if (internalId.Equals(id))
                        {
                            exist = true;
                        }
                    });
                    if (!exist)
                    {
                        m_internalScanningIds.Add(id);
                        result = true;
                    }
                    m_mutex.ReleaseMutex();
                }
                return result;
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                return false;
            }
        }

        private bool removeScanningIds(string id)
        {
            try
            {
                bool result = false;
                if (m_mutex.WaitOne())
                {
                    // List.Remove deletes the first matching id and returns false when the id is
                    // absent. Since addScanningIds prevents duplicates, this removes the id's only
                    // copy.
                    result = m_internalScanningIds.Remove(id);
                    m_mutex.ReleaseMutex();
                }
                return result;
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                return false;
            }
        }

        public ElbeTecMasterMicroserviceStatus getServiceStatus()
        {
            try
            {
                // Check if client address instanciated
                if (m_bleMasterClient == null)
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);

                // The service status is returned exactly as the server sent it, without checking
                // its error field.
                return m_bleMasterClient.GetServiceStatus(getRequest());
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                // Any failure, including a missing connection, produces a status whose LastError
                // is ERR_UNHANDLED_EXCEPTION. The code returned by HandleClientException is
                // discarded, so callers cannot tell the causes apart from this object.
                return new ElbeTecMasterMicroserviceStatus() { LastError = new JalnotorError() { Error = ErrorServiceHandlerClient.ERR_UNHANDLED_EXCEPTION, LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerClient.ERR_UNHANDLED_EXCEPTION) } };
            }
        }

        #endregion
    }
}
