/*
 * Wraps the gRPC stub of one Bluetooth base service behind calls that return error codes instead
 * of throwing. connect must succeed first, since checkConnected stops every other call while the
 * stub is null. Most calls follow one path: check the arguments, build the request with
 * getRequest, keep the service's error through keepError, and turn any exception into a code with
 * HandleClientException. StartBluetoothDataFlow runs the server stream on a background thread.
 * m_streamCancellation, shared by that thread and StopBluetoothDataFlow, shows whether a flow is
 * running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Grpc.Core;
using ElbeTec;
using JalnotorCommon;
using JalnotorAuthentication;
using SyvoMex.Error;
using daldeTra.Core.Bluetooth.Interfaces;

namespace daldeTra.Core.Bluetooth.Single.Client
{
    /// <summary>
    /// Client of one Bluetooth base service (ElbeTecPublicService): one rpc per member. The data
    /// flow runs on its own thread and raises evBluetoothPacketReceived for each device streamed.
    /// </summary>
    public class ElbeTecClient : JalnotorGrpcClientBase, IBluetoothBase
    {
        /// <summary>
        /// Null until connect succeeds; a later connect replaces it with a stub on a newly opened
        /// channel.
        /// </summary>
        private ElbeTecPublicService.ElbeTecPublicServiceClient m_bleClient;
        /// <summary>
        /// Non-null while a data flow runs: it marks the flow as running and is also how that
        /// flow's stream is cancelled.
        /// </summary>
        private CancellationTokenSource m_streamCancellation;

        public event BluetoothPacketReceivedEventHandler evBluetoothPacketReceived;

        public ElbeTecClient()
        {}

        public override uint connect()
        {
            // Uses the host and port held in the base class fields, which a successful
            // connect(host, port) sets.
            return connect(m_strHost, m_iPort);
        }

        public override uint connect(string host, int port)
        {
            try
            {
                // Invalid input is thrown so the catch turns it into an error code; an invalid
                // host or port leaves the previous host, port and stub unchanged.
                if (string.IsNullOrEmpty(host))
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS);
                if (port <= 0)
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_PORT_VALUE);

                m_strHost = host;
                m_iPort = port;
                m_bleClient = new ElbeTecPublicService.ElbeTecPublicServiceClient(openChannel(m_strHost, m_iPort));
                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        /// <summary>
        /// Throws rather than returns, so a public method stops before any rpc and its catch
        /// produces the code.
        /// </summary>
        private void checkConnected()
        {
            if (m_bleClient == null)
                throw new SyvoMexException(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED);
        }

        /// <summary>
        /// Stores the service's message where the base class keeps the last error, and returns the
        /// code, so the reply's error becomes the method's result.
        /// </summary>
        private uint keepError(JalnotorError error)
        {
            m_strLastErrorMessage = error.LastErrorMessage;
            return error.Error;
        }

        public uint connectAuthentication(string login, string password)
        {
            try
            {
                if (string.IsNullOrEmpty(login))
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_LOGIN);
                if (string.IsNullOrEmpty(password))
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_INVALID_PASSWORD);
                checkConnected();

                // The password travels in the request's Certificate field.
                JalnotorAuthenticationResponse response = m_bleClient.Connect(new JalnotorAuthenticationRequest { Login = login, Certificate = password, Request = getRequest() });
                // The session id is taken only on success, so a failed login leaves any earlier
                // session id in place.
                if (ErrorServiceHandlerBase.ERR_OK == response.Error.Error)
                {
                    m_strInternalSessionId = response.SessionId;
                }
                return keepError(response.Error);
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
                checkConnected();
                return keepError(m_bleClient.Disconnect(getRequest()));
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        private ElbeTecScanningRequest getScanningRequest(ElbeTecFilter bleFilter)
        {
            // A null filter is sent as an empty filter message.
            return new ElbeTecScanningRequest { Request = getRequest(), Filter = bleFilter ?? new ElbeTecFilter() };
        }

        public uint StartListening(ElbeTecFilter bleFilter)
        {
            try
            {
                checkConnected();
                return keepError(m_bleClient.StartBluetoothListening(getScanningRequest(bleFilter)));
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        public List<ElbeTecScanResultItem> GetScannedDevices()
        {
            try
            {
                checkConnected();
                ElbeTecScanResults results = m_bleClient.GetScannedDevices(getRequest());
                keepError(results.Error);
                // The list is returned only on success with a Scanned part present; any failure,
                // thrown or reported, gives an empty list, so the list alone can't tell failure
                // from no devices.
                if (ErrorServiceHandlerBase.ERR_OK == results.Error.Error && results.Scanned != null)
                    return new List<ElbeTecScanResultItem>(results.Scanned.Results);
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
            }
            return new List<ElbeTecScanResultItem>();
        }

        public uint StopListening()
        {
            try
            {
                checkConnected();
                return keepError(m_bleClient.StopBluetoothListening(getRequest()));
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        public uint StartBluetoothDataFlow(ElbeTecFilter bleFilter)
        {
            try
            {
                checkConnected();
                // Only one flow at a time: a second start while one is running returns this code
                // without any rpc.
                if (m_streamCancellation != null)
                    return ErrorServiceHandlerClient.ERR_STREAMING_THREAD_ALREADY_STARTED;

                m_streamCancellation = new CancellationTokenSource();
                Thread t = new Thread(new ParameterizedThreadStart(streamBluetoothDataFlow));
                t.IsBackground = true;
                // The request and this flow's own token source go to the thread together, so the
                // thread keeps its token even if the field changes.
                t.Start(new Tuple<ElbeTecScanningRequest, CancellationTokenSource>(getScanningRequest(bleFilter), m_streamCancellation));
                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        private async void streamBluetoothDataFlow(object data)
        {
            Tuple<ElbeTecScanningRequest, CancellationTokenSource> args = data as Tuple<ElbeTecScanningRequest, CancellationTokenSource>;
            try
            {
                // The call and MoveNext both use the flow's token, so Cancel ends the wait and the
                // rpc together; the using disposes the call when the loop ends.
                using (AsyncServerStreamingCall<ElbeTecScanResultItem> serverStream = m_bleClient.StartBluetoothDataFlow(args.Item1, cancellationToken: args.Item2.Token))
                {
                    while (await serverStream.ResponseStream.MoveNext(args.Item2.Token))
                    {
                        // Devices are raised one at a time on the reading path, so a slow handler
                        // delays the next read.
                        evBluetoothPacketReceived?.Invoke(this, serverStream.ResponseStream.Current);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception after Cancel is how a stopped flow ends, so it is not passed on;
                // any other failure goes to HandleClientException and its code is dropped.
                if (!args.Item2.IsCancellationRequested)
                    HandleClientException(ex);
            }
            // Clears the field only if it still holds this flow's source, so a flow that ends by
            // itself allows a new start.
            Interlocked.CompareExchange(ref m_streamCancellation, null, args.Item2);
        }

        public uint StopBluetoothDataFlow()
        {
            try
            {
                checkConnected();
                // The service is told to stop first, and the local stream is cancelled whatever
                // code it returns. Exchange takes and clears the field in one step, so the
                // thread's CompareExchange then finds nothing left to clear.
                uint result = keepError(m_bleClient.StopBluetoothDataFlow(getRequest()));
                CancellationTokenSource cancellation = Interlocked.Exchange(ref m_streamCancellation, null);
                cancellation?.Cancel();
                return result;
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        public Tuple<uint, string> SendCommand(string macAddress, string command, string password = "", string arguments = "", bool isLongWaitCommand = false)
        {
            try
            {
                if (string.IsNullOrEmpty(macAddress))
                    throw new SyvoMexException(ErrorServiceHandlerClient.ERR_BLUETOOTH_EMPTY_MAC_ADDRESS);
                checkConnected();

                ElbeTecConnectResult result = m_bleClient.SendElbeTecCommand(new ElbeTecConnectRequest
                {
                    Request = getRequest(),
                    TargetMacAddress = macAddress,
                    JalnotorCommand = command ?? string.Empty,
                    JalnotorCommandPassword = password ?? string.Empty,
                    JalnotorCommandArguments = arguments ?? string.Empty,
                    IsLongWaitCommand = isLongWaitCommand
                });
                // The reply text is returned even when the code is not ERR_OK.
                return new Tuple<uint, string>(keepError(result.Error), result.Result);
            }
            catch (Exception ex)
            {
                // On an exception the reply is empty text.
                return new Tuple<uint, string>(HandleClientException(ex), string.Empty);
            }
        }

        public ElbeTecMicroserviceStatus GetStatusService()
        {
            try
            {
                checkConnected();
                return m_bleClient.GetServiceStatus(getRequest());
            }
            catch (Exception ex)
            {
                uint code = HandleClientException(ex);
                // A failure comes back inside the status object rather than as an exception,
                // carrying the code, its message and the exception text.
                return new ElbeTecMicroserviceStatus { LastError = new JalnotorError { Error = code, LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(code), LastExceptionMessage = ex.Message } };
            }
        }

        public uint SetUserInformation(string description, string informations, string username, string gpscoordinate)
        {
            try
            {
                checkConnected();
                return keepError(m_bleClient.SetUserInformations(new JalnotorUserInformationsRequest
                {
                    Request = getRequest(),
                    UserInformation = new ServiceInformations
                    {
                        UserSpecificDescription = description ?? string.Empty,
                        UserSpecificInformations = informations ?? string.Empty,
                        UserSpecificName = username ?? string.Empty,
                        UserSpecificGpsCoordinate = gpscoordinate ?? string.Empty
                    }
                }));
            }
            catch (Exception ex)
            {
                return HandleClientException(ex);
            }
        }

        /// <summary>
        /// The newest log lines of the service; a negative count asks for all of them.
        /// </summary>
        public List<string> getLog(int num_last_values_desired = -1)
        {
            try
            {
                checkConnected();
                // For -1, AllValuesRequired is true and MaxLogValues is 0; for 5 they are false
                // and 5; for 0 they are false and 0.
                JalnotorLogResponse response = m_bleClient.GetLogInformations(new JalnotorLogRequest
                {
                    Request = getRequest(),
                    AllValuesRequired = num_last_values_desired < 0,
                    MaxLogValues = (uint)Math.Max(0, num_last_values_desired)
                });
                keepError(response.Error);
                // The returned lines are whatever the reply holds, even when its error is not
                // ERR_OK.
                return new List<string>(response.LogValues);
            }
            catch (Exception ex)
            {
                HandleClientException(ex);
                return new List<string>();
            }
        }
    }
}
