/*
 * Maps each remote call of the BLE gateway onto two process-wide singletons:
 * AuthenticationController, which opens and checks sessions, and BluetoothController, which drives
 * the scanner and device connections and holds the scanner status that every Bluetooth call reads.
 * A client first calls Connect to obtain a session id and then passes it, with its client id, on
 * every later call. Scanning runs in one of two modes: polled (StartBluetoothListening,
 * GetScannedDevices, StopBluetoothListening) or streamed (StartBluetoothDataFlow,
 * StopBluetoothDataFlow). Each method rejects the other mode's state, and SendElbeTecCommand stops
 * either mode before it connects to a device. Logging, the log export and configuration changes
 * all go through the shared BleMicroServiceConfiguration instance.
 */
using JalnotorAuthentication;
using ElbeTec;
using JalnotorCommon;
using SyvoMex.Log;
using Grpc.Core;
using Grpc.Core.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using melvoFen.Core.Configuration;
using melvoFen.Core.Wrapper;
using lanlaZa.Controller;
using lanlaZa.Error;
using lanlaZa.Model.Bluetooth;
using melvoFen.Core.Controller;
using static SyvoMex.Error.ErrorServiceHandlerBase;
using static lanlaZa.Error.ErrorHandler;
#pragma warning disable CS1998

namespace melvoFen.Core.Grpc.Services
{
    /// <summary>
    /// gRPC entry points for the BLE gateway. Every call follows one pattern. It validates the
    /// request object, then checks the session, then checks the scanner state, and only then acts.
    /// The outcome is reported in a JalnotorError rather than a gRPC status, so clients must always
    /// inspect the Error field.
    /// </summary>
    public class JalroViaServiceImplement : ElbeTec.ElbeTecPublicService.ElbeTecPublicServiceBase
    {
        /// <summary>
        /// Default Result of SendElbeTecCommand; it is replaced only when the device acknowledges a
        /// command, so clients see this text whenever no acknowledgement came back.
        /// </summary>
        private const String KEY_COMMAND_FAILED = "ACK_COMMAND_FAILED";

        /// <summary>
        /// Opens a session from login, certificate and client id, then initializes the Bluetooth
        /// stack for it; unlike the other handlers it is not async and wraps its result with
        /// Task.FromResult.
        /// </summary>
        public override Task<JalnotorAuthenticationResponse> Connect(JalnotorAuthenticationRequest authRequest, ServerCallContext context)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[ENTER][Connect] Try to connect to the authenticate with service"));
            // checkEntryParameters comes from the statically imported error handler; its returned
            // Error field decides whether the request is processed at all.
            JalnotorError errorTraceBase = checkEntryParameters(authRequest);
            JalnotorAuthenticationResponse response = new JalnotorAuthenticationResponse();
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    // This replaces the earlier error object, so the error returned from here on
                    // is the one produced by the authentication check.
                    errorTraceBase = checkAuthenticationRequest(authRequest);
                    if (ERR_OK == errorTraceBase.Error)
                    {
                        // connectUser returns a pair: Item1 is the status code and Item2 the
                        // session id, which is used only when Item1 is ERR_OK.
                        Tuple<uint, String> connectUser = AuthenticationController.getInstance().connectUser(authRequest.Login, authRequest.Certificate, authRequest.Request.ClientId);
                        if (ERR_OK == connectUser.Item1)
                        {
                            // The session id is set before Bluetooth initialization, so it is
                            // still returned when initialization fails and the error becomes
                            // ERR_BLUETOOTH_INITIALIZATION_FAILED.
                            response.SessionId = connectUser.Item2;
                            // Initialization runs on every successful Connect, with a null
                            // argument; only its status code is checked and it is logged when not
                            // ERR_OK.
                            uint bleInitError = BluetoothController.getInstance().initialize(null);
                            if (ERR_OK != bleInitError)
                            {
                                errorTraceBase.Error = ERR_BLUETOOTH_INITIALIZATION_FAILED;
                                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][Connect] bluetooth initialization error code : {bleInitError}"));
                            }
                        }
                        else
                        {
                            errorTraceBase.Error = connectUser.Item1;
                        }
                    }
                    else
                    {
                        // Any failure of checkAuthenticationRequest is reported to the client as
                        // ERR_INVALID_REQUEST_OBJECT, whatever code the check produced.
                        errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                // Exceptions never reach gRPC as a failed call; they become
                // ERR_UNHANDLED_EXCEPTION with the exception text in LastExceptionMessage, and the
                // log gets the full exception.
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
            }
            // The message is derived from the final code after every branch, so it always
            // describes the code that is actually returned.
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            // The response carries a clone of the error object rather than the working instance.
            response.Error = errorTraceBase.Clone();
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][Connect] Error code : {response.Error.Error}"));
            return Task.FromResult(response);
        }

        /// <summary>
        /// Closes the session named by SessionId; every non-OK code from disconnectUser is reported
        /// as ERR_INVALID_SESSION_ID, so callers cannot tell the underlying cause apart.
        /// </summary>
        public override Task<JalnotorError> Disconnect(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[ENTER][Disconnect] Try to connect to the authentication module"));
            // Disconnect only runs the entry check; it does not call isSessionAllowed, and
            // disconnectUser receives the session id alone without the client id.
            JalnotorError errorTraceBase = checkEntryParameters(request);
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    errorTraceBase.Error = AuthenticationController.getInstance().disconnectUser(request.SessionId);
                    if (ERR_OK != errorTraceBase.Error)
                    {
                        errorTraceBase.Error = ERR_INVALID_SESSION_ID;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][Disconnect] Error code : {errorTraceBase.Error}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            return Task.FromResult(errorTraceBase);
        }

        /// <summary>
        /// Starts a polled scan with the request's filter. A scan already in the Start state is
        /// stopped and restarted with the new filter, while a running data flow, a device
        /// connection or an Unknown state is refused with its own error code.
        /// </summary>
        public async override Task<JalnotorError> StartBluetoothListening(ElbeTecScanningRequest ScanRequest, ServerCallContext context)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[ENTER][StartBluetoothListening] Try to connect to the authentication module"));
            JalnotorError errorTraceBase = checkEntryParameters(ScanRequest);
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    // A second, scan-specific validation; its failure is mapped to
                    // ERR_INVALID_REQUEST_OBJECT further down.
                    errorTraceBase = checkBluetoothScanRequest(ScanRequest);
                    if (ERR_OK == errorTraceBase.Error)
                    {
                        // Both session id and client id must match; a refusal code from
                        // isSessionAllowed is passed back to the client unchanged.
                        uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(ScanRequest.Request.SessionId, ScanRequest.Request.ClientId);
                        if (ERR_OK == sessionIsValid)
                        {
                            // The state is read once here; the following checks and the
                            // stop-then-start sequence all act on this snapshot.
                            ElbeTecMicroserviceStatus.Types.ScannerStatus currentState = BluetoothController.getInstance().BluetoothMicroserviceState.getCurrentState();
                            if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Connecting) ||
                                currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Connected))
                            {
                                errorTraceBase.Error = ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_CONNECTING;
                            }
                            else if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.FlowStart))
                            {
                                errorTraceBase.Error = ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_STREAMING;
                            }
                            else if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Unknown))
                            {
                                // Unknown is refused outright rather than guessed at, so a client
                                // has to resolve the service state before scanning again.
                                errorTraceBase.Error = ERR_BLUETOOTH_UNKNOWN_SERVICE_STATE;
                            }
                            else
                            {
                                // Starts at ERR_OK so that states other than Start skip the stop
                                // and go straight to filtering and starting.
                                uint errorCode = ERR_OK;
                                // Restart path: the running scan must be stopped before a new
                                // filter can be applied, and a failed stop blocks the restart via
                                // errorCode.
                                if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Start))
                                {
                                    errorCode = await BluetoothController.getInstance().stopBluetoothScannerAsync();
                                    if (ERR_OK != errorCode)
                                    {
                                        errorTraceBase.Error = ERR_BLUETOOTH_STOP_SCANNER_DURING_START_FAILED;
                                        errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
                                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StartBluetoothListening] cannot stop the scanner before restarting it : {errorCode}", EnuLogLevel.Error));
                                    }
                                }
                                // Reached with ERR_OK either when no scan was running or when
                                // stopping it succeeded.
                                if(errorCode == ERR_OK)
                                {
                                    // The gRPC filter is converted to the controller's
                                    // BleScanFilter and installed before the scanner starts, so
                                    // the new scan runs with it from its first result.
                                    BleScanFilter filter = WrapBluetoothFilter.getFromGrpcObject(ScanRequest.Filter);
                                    BluetoothController.getInstance().setScannerFilter(filter);
                                    // Starting happens only if clearBuffer returns ERR_OK; a
                                    // failed clear is reported as ERR_UNHANDLED_EXCEPTION without
                                    // any exception being thrown.
                                    if (ERR_OK == BluetoothController.getInstance().clearBuffer())
                                    {
                                        // The detailed code from the scanner is only logged; the
                                        // client receives the generic
                                        // ERR_BLUETOOTH_START_SCANNER_FAILED.
                                        uint installAndStartErr = await BluetoothController.getInstance().startBluetoothScannerAsync();
                                        if (ERR_OK != installAndStartErr)
                                        {
                                            errorTraceBase.Error = ERR_BLUETOOTH_START_SCANNER_FAILED;
                                            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
                                            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StartBluetoothListening] Internal Scanner Error code : {installAndStartErr}", EnuLogLevel.Error));
                                        }
                                    }
                                    else
                                    {
                                        errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StartBluetoothListening] Internal Scanner Error: could not clear internal buffer)", EnuLogLevel.Error));
                                    }
                                }
                            }
                        }
                        else
                        {
                            errorTraceBase.Error = sessionIsValid;
                        }
                    }
                    else
                    {
                        errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StartBluetoothListening] Error code : {errorTraceBase.Error}"));
            // This overwrites any message set in the branches above, so LastErrorMessage always
            // matches the final code.
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            // The method is async, so the error object is returned directly instead of through
            // Task.FromResult.
            return errorTraceBase;
        }

        /// <summary>
        /// Returns the latest devices of a polled scan; it works only while the scanner is in the
        /// Start state, so a streaming flow (FlowStart) is refused.
        /// </summary>
        public override Task<ElbeTecScanResults> GetScannedDevices(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[ENTER][GetScannedDevices] Try to connect to the authentication module"));
            JalnotorError errorTraceBase = checkEntryParameters(request);
            // Created before any check so that a response object, with its Error set, is returned
            // even when validation fails.
            ElbeTecScanResults scanDevices = new ElbeTecScanResults();
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(request.SessionId, request.ClientId);
                    if (ERR_OK == sessionIsValid)
                    {
                        // Only Start is accepted; every other state, including FlowStart, yields
                        // ERR_BLUETOOTH_GET_DEVICES_ONLY_IN_START_STATE.
                        if (BluetoothController.getInstance().BluetoothMicroserviceState.getCurrentState() != ElbeTecMicroserviceStatus.Types.ScannerStatus.Start)
                        {
                            errorTraceBase.Error = ERR_BLUETOOTH_GET_DEVICES_ONLY_IN_START_STATE;
                        }
                        else
                        {
                            // The current contents of the controller's result buffer are read on
                            // each call; this method does not clear them.
                            List<BleScannedDevice> scannedDevices = BluetoothController.getInstance().getLastScannedDevices();
                            // With zero devices Scanned stays null, so a successful response may
                            // carry no result list at all; the final log line guards for that
                            // null.
                            if (scannedDevices.Count > 0)
                            {
                                scanDevices.Scanned = new ElbeTecScanResultList();
                                scanDevices.Scanned.ClientId = request.ClientId;
                                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][GetScannedDevices] Updating the scanned devices.", EnuLogLevel.Debug));
                                // A device that fails conversion ends the loop without failing the
                                // call: the devices added so far are kept and the error code stays
                                // ERR_OK.
                                try
                                {
                                    foreach (BleScannedDevice scannedDevice in scannedDevices)
                                    {
                                        scanDevices.Scanned.Results.Add(WrapScanDevicesBase.getScanDeviceGrpc(scannedDevice));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                                }
                                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][GetScannedDevices] Number of scan results : {scanDevices.Scanned.Results.Count}", EnuLogLevel.Debug));
                            }
                        }
                    }
                    else
                    {
                        errorTraceBase.Error = sessionIsValid;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
            }

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][GetScannedDevices] Error code : {errorTraceBase.Error} / Scanned devices : {((scanDevices.Scanned != null) ? scanDevices.Scanned.Results.Count : 0)}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            // The error is attached last, after LastErrorMessage has been filled, so the result
            // list and the error travel in one message.
            scanDevices.Error = errorTraceBase.Clone();
            return Task.FromResult(scanDevices);
        }

        /// <summary>
        /// Stops a polled scan; it succeeds only from the Start state, so a streaming flow has to
        /// be ended with StopBluetoothDataFlow instead.
        /// </summary>
        public async override Task<JalnotorError> StopBluetoothListening(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[ENTER][StopBluetoothListening] Try to connect to the authentication module"));
            JalnotorError errorTraceBase = checkEntryParameters(request);
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(request.SessionId, request.ClientId);
                    if (ERR_OK == sessionIsValid)
                    {
                        // Any state other than Start, including FlowStart or an idle scanner,
                        // returns ERR_BLUETOOTH_CANNOT_STOP_SCANNING_IF_NOT_SCANNING_ALREADY
                        // without touching the scanner.
                        if (BluetoothController.getInstance().BluetoothMicroserviceState.getCurrentState() != ElbeTecMicroserviceStatus.Types.ScannerStatus.Start)
                        {
                            errorTraceBase.Error = ERR_BLUETOOTH_CANNOT_STOP_SCANNING_IF_NOT_SCANNING_ALREADY;
                        }
                        else
                        {
                            // Only the stop's status code is checked; its detailed value is
                            // logged, while the client receives ERR_BLUETOOTH_STOP_SCANNER_FAILED.
                            uint stopScanning = await BluetoothController.getInstance().stopBluetoothScannerAsync();
                            if (ERR_OK != stopScanning)
                            {
                                errorTraceBase.Error = ERR_BLUETOOTH_STOP_SCANNER_FAILED;
                                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StopBluetoothListening] Internal Scanner Error code : {stopScanning}", EnuLogLevel.Error));
                            }
                        }
                    }
                    else
                    {
                        errorTraceBase.Error = sessionIsValid;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StopBluetoothListening] Error code : {errorTraceBase.Error}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            return await Task.FromResult(errorTraceBase);
        }

        /// <summary>
        /// Starts a scan and streams its results to the caller until the call is cancelled or the
        /// optional scan time runs out. The error object is only logged, because the stream carries
        /// scan items and has no place for a JalnotorError.
        /// </summary>
        public override async Task StartBluetoothDataFlow(ElbeTecScanningRequest ScanRequest,
                 IServerStreamWriter<ElbeTecScanResultItem> responseStream,
                 ServerCallContext context)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[ENTER][StartBluetoothDataFlow] Try to connect to the authentication module"));
            JalnotorError errorTraceBase = checkEntryParameters(ScanRequest);
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    // Same scan-specific validation as for polled listening; the same request type
                    // and filter are used.
                    errorTraceBase = checkBluetoothScanRequest(ScanRequest);
                    if (ERR_OK == errorTraceBase.Error)
                    {
                        uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(ScanRequest.Request.SessionId, ScanRequest.Request.ClientId);
                        if (ERR_OK == sessionIsValid)
                        {
                            // Mirror of the listening checks: here a polled scan (Start) is
                            // refused, and an existing FlowStart is stopped and restarted.
                            ElbeTecMicroserviceStatus.Types.ScannerStatus currentState = BluetoothController.getInstance().BluetoothMicroserviceState.getCurrentState();
                            if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Connecting) ||
                                currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Connected))
                            {
                                errorTraceBase.Error = ERR_BLUETOOTH_START_STREAMING_FAILED_WHILE_CONNECTING;
                            }
                            else if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Start))
                            {
                                errorTraceBase.Error = ERR_BLUETOOTH_START_STREAMING_FAILED_WHILE_SCANNING;
                            }
                            else if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Unknown))
                            {
                                errorTraceBase.Error = ERR_BLUETOOTH_UNKNOWN_SERVICE_STATE;
                            }
                            else
                            {
                                // Stays ERR_OK unless a running flow has to be stopped and the
                                // stop fails.
                                uint errorCode = ERR_OK;
                                // stop scanning first if already flowing
                                if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.FlowStart))
                                {
                                    errorCode = await BluetoothController.getInstance().stopBluetoothScannerAsync();
                                    if (ERR_OK != errorCode)
                                    {
                                        errorTraceBase.Error = ERR_BLUETOOTH_STOP_SCANNER_DURING_START_FAILED;
                                        errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
                                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StartBluetoothDataFlow] cannot stop the scanner before restarting it : {errorCode}", EnuLogLevel.Error));
                                    }
                                }
                                if(errorCode == ERR_OK)
                                {
                                    // Filter, buffer clear and start follow the same order as in
                                    // StartBluetoothListening.
                                    BleScanFilter filter = WrapBluetoothFilter.getFromGrpcObject(ScanRequest.Filter);
                                    BluetoothController.getInstance().setScannerFilter(filter);
                                    if (ERR_OK == BluetoothController.getInstance().clearBuffer())
                                    {
                                        uint installAndStartErr = await BluetoothController.getInstance().startBluetoothScannerAsync();
                                        if (ERR_OK != installAndStartErr)
                                        {
                                            errorTraceBase.Error = ERR_BLUETOOTH_START_SCANNER_FAILED;
                                            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
                                            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StartBluetoothDataFlow] Internal Scanner Error code : {installAndStartErr}", EnuLogLevel.Error));
                                        }
                                        else
                                        {
                                            // The stopwatch exists only when both DefineScanTime
                                            // is set and ScanTimeSeconds is positive; otherwise it
                                            // stays null and no timeout is applied.
                                            Stopwatch scanChrono = null;
                                            if (ScanRequest.DefineScanTime && (ScanRequest.ScanTimeSeconds > 0))
                                            {
                                                scanChrono = new Stopwatch();
                                                scanChrono.Start();
                                            }
                                            // The state is set to FlowStart only after the scanner
                                            // has started; this is the state StopBluetoothDataFlow
                                            // requires and that polled calls refuse.
                                            BluetoothController.getInstance().BluetoothMicroserviceState.setCurrentState(ElbeTecMicroserviceStatus.Types.ScannerStatus.FlowStart);
                                            // Polling loop: it ends on client cancellation or on
                                            // the timeout below; only the timeout branch stops the
                                            // scanner from within this method.
                                            while (!context.CancellationToken.IsCancellationRequested)
                                            {
                                                List<BleScannedDevice> scannedDevices = BluetoothController.getInstance().getLastScannedDevices();
                                                List<ElbeTecScanResultItem> scanDevices = new List<ElbeTecScanResultItem>();
                                                if (scannedDevices.Count > 0)
                                                {
                                                    foreach (BleScannedDevice scannedDevice in scannedDevices)
                                                    {
                                                        try
                                                        {
                                                            scanDevices.Add(WrapScanDevicesBase.getScanDeviceGrpc(scannedDevice));
                                                        }
                                                        catch { }
                                                    }
                                                    // Each pass writes the whole current list of
                                                    // converted devices, so a device still in the buffer
                                                    // is sent again on later passes.
                                                    await responseStream.WriteAllAsync(scanDevices);
                                                }
                                                // A 10 ms pause between polls; every pass also
                                                // checks cancellation, so the loop leaves within
                                                // about one pause of the client cancelling.
                                                await Task.Delay(10);
                                                // With DefineScanTime set but ScanTimeSeconds at
                                                // zero, Elapsed is null and the comparison is false,
                                                // so the flow runs until cancellation.
                                                if (ScanRequest.DefineScanTime)
                                                {
                                                    // Null when no stopwatch was created; a lifted
                                                    // comparison against null is false, so the loop
                                                    // continues.
                                                    long? Elapsed = scanChrono?.ElapsedMilliseconds;
                                                    long timeout = ScanRequest.ScanTimeSeconds*1000;
                                                    // Example: ScanTimeSeconds 5 gives a timeout of 5000
                                                    // ms; the loop breaks on the first pass after more
                                                    // than 5000 ms have elapsed, which may be up to one
                                                    // poll cycle later.
                                                    if (Elapsed > timeout)
                                                    {
                                                        // Stops the scanner before leaving; the returned
                                                        // code is not checked, and the call ends normally
                                                        // once the loop exits.
                                                        await BluetoothController.getInstance().stopBluetoothScannerAsync();
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StartBluetoothDataFlow] Internal Scanner Error: could not clear internal buffer)", EnuLogLevel.Error));
                                    }
                                }
                            }
                        }
                        else
                        {
                            errorTraceBase.Error = sessionIsValid;
                        }
                    }
                    else
                    {
                        errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
            }
            // The final code and message exist only in the log, since the streaming response has
            // no error field.
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StartBluetoothDataFlow] Error code : {errorTraceBase.Error}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
        }

        /// <summary>
        /// Ends a streaming flow; it accepts only the FlowStart state, which StartBluetoothDataFlow
        /// sets after the scanner starts.
        /// </summary>
        public async override Task<JalnotorError> StopBluetoothDataFlow(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[ENTER][StopBluetoothDataFlow] Try to connect to the authentication module"));
            JalnotorError errorTraceBase = checkEntryParameters(request);
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(request.SessionId, request.ClientId);
                    if (ERR_OK == sessionIsValid)
                    {
                        // A polled scan in Start is refused here with
                        // ERR_BLUETOOTH_STREAMING_NOT_STARTED, so each mode must be stopped with
                        // its own call.
                        if (BluetoothController.getInstance().BluetoothMicroserviceState.getCurrentState() != ElbeTecMicroserviceStatus.Types.ScannerStatus.FlowStart)
                        {
                            errorTraceBase.Error = ERR_BLUETOOTH_STREAMING_NOT_STARTED;
                        }
                        else
                        {
                            uint stopScanning = await BluetoothController.getInstance().stopBluetoothScannerAsync();
                            if (ERR_OK != stopScanning)
                            {
                                errorTraceBase.Error = ERR_BLUETOOTH_STOP_SCANNER_FAILED;
                                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StopBluetoothDataFlow] Internal Scanner Error code : {stopScanning}", EnuLogLevel.Error));
                            }
                        }
                    }
                    else
                    {
                        errorTraceBase.Error = sessionIsValid;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][StopBluetoothDataFlow] Error code : {errorTraceBase.Error}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            return await Task.FromResult(errorTraceBase);
        }

        /// <summary>
        /// Sends one command to the device at TargetMacAddress: it stops any scan, connects, sends,
        /// and always tries to disconnect afterwards. The device's acknowledgement text is returned
        /// in Result along with the error and an echo of the request.
        /// </summary>
        public async override Task<ElbeTecConnectResult> SendElbeTecCommand(ElbeTecConnectRequest request, ServerCallContext context)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[ENTER][SendElbeTecCommand] Try to connect to the authentication module"));
            ElbeTecConnectResult connectResult = new ElbeTecConnectResult();
            JalnotorError errorTraceBase = checkEntryParameters(request);
            // Holds KEY_COMMAND_FAILED until a successful send replaces it.
            string PayloadacknowledgeString = KEY_COMMAND_FAILED;
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    // The entry error object is passed in and replaced by the returned one; if
                    // this check fails there is no else branch, so its own code is what the client
                    // receives.
                    errorTraceBase = checkBluetoothConnectRequest(request, errorTraceBase);
                    if (ERR_OK == errorTraceBase.Error)
                    {
                        uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(request.Request.SessionId, request.Request.ClientId);
                        if (ERR_OK == sessionIsValid)
                        {
                            // Only Connecting and Connected are refused; Unknown is not tested
                            // here, so a call in that state goes on to the connect attempt.
                            ElbeTecMicroserviceStatus.Types.ScannerStatus currentState = BluetoothController.getInstance().BluetoothMicroserviceState.getCurrentState();
                            if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Connecting) ||
                                currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Connected))
                            {
                                errorTraceBase.Error = ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_CONNECTING;
                            }
                            else
                            {
                                // Both scan modes (Start and FlowStart) are stopped before
                                // connecting; a failed stop skips the connection and reports
                                // ERR_BLUETOOTH_STOP_SCANNER_DURING_START_FAILED.
                                uint errorCode = ERR_OK;
                                // stop scanning first if already flowing
                                if (currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.FlowStart) ||
                                    currentState.Equals(ElbeTecMicroserviceStatus.Types.ScannerStatus.Start))
                                {
                                    errorCode = await BluetoothController.getInstance().stopBluetoothScannerAsync();
                                    if (ERR_OK != errorCode)
                                    {
                                        errorTraceBase.Error = ERR_BLUETOOTH_STOP_SCANNER_DURING_START_FAILED;
                                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SendElbeTecCommand] cannot stop the scanner before restarting it : {errorCode}", EnuLogLevel.Error));
                                    }
                                }
                                if (errorCode == ERR_OK)
                                {
                                    // A connection failure is reported as
                                    // ERR_BLUETOOTH_CONNECT_DEVICE_FAILED, and no disconnect is
                                    // attempted because nothing was connected.
                                    uint connectDevice = await BluetoothController.getInstance().connectDeviceAsync(request.TargetMacAddress);
                                    if (ERR_OK == connectDevice)
                                    {
                                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SendElbeTecCommand] Connect Device Async SUCCESS, Next Step trying to send command", EnuLogLevel.Info));
                                        // The command, its password, arguments and the long-wait
                                        // flag are copied from the request unchanged into the
                                        // controller's command object.
                                        BleConnectedCommand connectedCommmand = new BleConnectedCommand();
                                        connectedCommmand.command = request.JalnotorCommand;
                                        connectedCommmand.password = request.JalnotorCommandPassword;
                                        connectedCommmand.arguments = request.JalnotorCommandArguments;
                                        connectedCommmand.isLongWaitCommand = request.IsLongWaitCommand;
                                        // Item1 is the status and Item2 the acknowledgement text,
                                        // which is used only when Item1 is ERR_OK.
                                        Tuple<uint,String> sendCommandErrorStatus = await BluetoothController.getInstance().sendCommandAsync(connectedCommmand);
                                        // According to this command, ack format, return the content to the target client
                                        if (ERR_OK == sendCommandErrorStatus.Item1)
                                        {
                                            // Only here is the default failure text replaced, so
                                            // Result holds real device output only after a
                                            // successful send.
                                            PayloadacknowledgeString = sendCommandErrorStatus.Item2;
                                            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SendElbeTecCommand] Send command successfully.", EnuLogLevel.Info));
                                        }
                                        else
                                        {
                                            errorTraceBase.Error = ERR_BLUETOOTH_SEND_CMD_DEVICE_FAILED;
                                            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"Additionnal information send error : {sendCommandErrorStatus.Item1} / {getErrorMessage(sendCommandErrorStatus.Item1)}", EnuLogLevel.Error));
                                            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SendElbeTecCommand] Internal Device Send Command Failed : {errorTraceBase.Error}", EnuLogLevel.Error));
                                        }

                                        // Whatever the sendCommand error code, try to disconnect explicitly.
                                        // Disconnect device
                                        // Disconnect and report to logs in case of error.
                                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SendElbeTecCommand] Trying to disconnect with sendCommandStep error value : {sendCommandErrorStatus.Item1}", EnuLogLevel.Info));
                                        // The disconnect runs whether or not the send succeeded.
                                        uint disconnectDevice = await BluetoothController.getInstance().disconnectDeviceAsync();
                                        if (ERR_OK != disconnectDevice)
                                        {
                                            // This overrides an earlier send failure, so the
                                            // client then sees only the disconnect error; after a
                                            // successful send, Result keeps the acknowledgement
                                            // while Error reports the failed disconnect.
                                            errorTraceBase.Error = ERR_BLUETOOTH_DISCONNECT_DEVICE_FAILED;
                                            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SendElbeTecCommand] Internal Device Disconnection Failed : {errorTraceBase.Error}", EnuLogLevel.Error));
                                        }
                                    }
                                    else
                                    {
                                        errorTraceBase.Error = ERR_BLUETOOTH_CONNECT_DEVICE_FAILED;
                                    }
                                }
                            }
                        }
                        else
                        {
                            errorTraceBase.Error = sessionIsValid;
                        }
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SendElbeTecCommand] Error code : {errorTraceBase.Error}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            connectResult.Error = errorTraceBase.Clone();
            connectResult.Result = PayloadacknowledgeString;
            // The client receives its request back alongside the result, letting it match answers
            // to requests.
            connectResult.InputRequest = request.Clone();
            return await Task.FromResult(connectResult);
        }

        /// <summary>
        /// Returns the controller's status object with the call's error attached, as long as the
        /// session is valid.
        /// </summary>
        public async override Task<ElbeTecMicroserviceStatus> GetServiceStatus(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("[ENTER][GetServiceStatus] Try to connect to the authentication module"));
            JalnotorError errorTraceBase = checkEntryParameters(request);
            ElbeTecMicroserviceStatus response = new ElbeTecMicroserviceStatus();

            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(request.SessionId, request.ClientId);
                    if (ERR_OK == sessionIsValid)
                    {
                        // The fresh status object created above is replaced by the controller's,
                        // so on any failure the client receives an empty status carrying only
                        // LastError.
                        response = BluetoothController.getInstance().getCurrentStatus();
                    }
                    else
                    {
                        errorTraceBase.Error = sessionIsValid;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][GetServiceStatus] Error code : {errorTraceBase.Error}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            // The error goes into LastError of whichever status object is returned, the
            // controller's or the empty one.
            response.LastError = errorTraceBase.Clone();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Exports the most recent log lines, newest first, either all of them or at most
        /// MaxLogValues.
        /// </summary>
        public async override Task<JalnotorLogResponse> GetLogInformations(JalnotorLogRequest request, ServerCallContext context)
        {
            JalnotorError errorTraceBase = checkEntryParameters(request);
            JalnotorLogResponse response = new JalnotorLogResponse();

            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[ENTER][GetLogInformations] Error code : {errorTraceBase.Error}"));
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(request.Request.SessionId, request.Request.ClientId);
                    if (ERR_OK == sessionIsValid)
                    {
                        uint nbValues2Return;
                        // AllValuesRequired takes precedence; MaxLogValues is then ignored.
                        if (request.AllValuesRequired)
                        {
                            nbValues2Return = (uint)BleMicroServiceConfiguration.getInstance().Logger.Items.Count;
                        }
                        else
                        {
                            // Caps the request at the current log size; example: MaxLogValues 50
                            // with 12 items gives 12, while MaxLogValues 0 returns no lines.
                            nbValues2Return = Math.Min(request.MaxLogValues, (uint)BleMicroServiceConfiguration.getInstance().Logger.Items.Count);
                        }
                        BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][GetLogInformations] User request to export {nbValues2Return} lines of log", EnuLogLevel.Info));
                        // nbValues2Return never exceeds the count it was taken from, so this
                        // difference is not negative whenever the log has not shrunk in between.
                        if ((BleMicroServiceConfiguration.getInstance().Logger.Items.Count - nbValues2Return) >= 0)
                        {
                            // The loop walks backwards from the end of Items, so the newest line
                            // comes first in LogValues.
                            for (int i = 0; i < nbValues2Return; i++)
                            {
                                // Count is read again on every pass, so indices are taken from the
                                // end of Items as it stands during the loop, not as it stood when
                                // nbValues2Return was fixed; example: Count 11 gives indices 10,
                                // 9, 8 for three lines.
                                int indices2Get = BleMicroServiceConfiguration.getInstance().Logger.Items.Count - 1 - i;
                                if (indices2Get >= 0)
                                {
                                    response.LogValues.Add(BleMicroServiceConfiguration.getInstance().Logger.Items[indices2Get].getLine());
                                }
                            }
                        }
                    }
                    else
                    {
                        errorTraceBase.Error = sessionIsValid;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][GetLogInformations] Error code : {errorTraceBase.Error}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            response.Error = errorTraceBase.Clone();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Stores the request's user information in the shared configuration once the session is
        /// accepted.
        /// </summary>
        public async override Task<JalnotorError> SetUserInformations(JalnotorUserInformationsRequest request, ServerCallContext context)
        {
            JalnotorError errorTraceBase = checkEntryParameters(request);
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SetUserInformations] Error code : {errorTraceBase.Error}"));
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(request.Request.SessionId, request.Request.ClientId);
                    if (ERR_OK == sessionIsValid)
                    {
                        // The object is handed over as received; this method does no validation of
                        // its content.
                        BleMicroServiceConfiguration.getInstance().ConfigUserInfos.setUserInformations(request.UserInformation);
                    }
                    else
                    {
                        errorTraceBase.Error = sessionIsValid;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SetUserInformations] Error code : {errorTraceBase.Error}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            return await Task.FromResult(errorTraceBase);
        }

        /// <summary>
        /// Points the authentication connection at a new host and port; if the reconnect fails it
        /// reconnects to the previous pair and reports ERR_INVALID_HOST_ADDRESS.
        /// </summary>
        public override async Task<JalnotorError> SetConfiguration(JalnotorConfigurationRequest request, ServerCallContext context)
        {
            JalnotorError errorTraceBase = checkEntryParameters(request);
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SetConfiguration] Error code : {errorTraceBase.Error}"));
            try
            {
                if (ERR_OK == errorTraceBase.Error)
                {
                    uint sessionIsValid = AuthenticationController.getInstance().isSessionAllowed(request.Request.SessionId, request.Request.ClientId);
                    if (ERR_OK == sessionIsValid)
                    {
                        // The current host and port are saved before the reconnect attempt so that
                        // the fallback below can restore them.
                        String oldHostname = BleMicroServiceConfiguration.getInstance().ConfigAuthentication.host;
                        uint oldPort = (uint)BleMicroServiceConfiguration.getInstance().ConfigAuthentication.port;
                        // Only the boolean result is used; the code that restores the old host
                        // ignores its own return value.
                        if (!AuthenticationController.getInstance().reconnect(request.Hostname, request.Port))
                        {
                            // After the fallback, the stored configuration still holds the old
                            // host and port, because it is updated only on success.
                            AuthenticationController.getInstance().reconnect(oldHostname, oldPort);
                            errorTraceBase.Error = ERR_INVALID_HOST_ADDRESS;
                        }
                        else
                        {
                            // The configuration is written only after a successful reconnect, so
                            // the stored host and port always describe a connection that was
                            // accepted; the port is stored as int.
                            BleMicroServiceConfiguration.getInstance().ConfigAuthentication.host = request.Hostname;
                            BleMicroServiceConfiguration.getInstance().ConfigAuthentication.port = (int)request.Port;
                        }
                    }
                    else
                    {
                        errorTraceBase.Error = sessionIsValid;
                    }
                }
                else
                {
                    errorTraceBase.Error = ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (Exception ex)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(ex));
                errorTraceBase.Error = ERR_UNHANDLED_EXCEPTION;
                errorTraceBase.LastExceptionMessage = ex.Message;
            }
            BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem($"[LEAVE][SetConfiguration] Error code : {errorTraceBase.Error}"));
            errorTraceBase.LastErrorMessage = getErrorMessage(errorTraceBase.Error);
            return await Task.FromResult(errorTraceBase);
        }
    }
}
