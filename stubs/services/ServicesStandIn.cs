// Stand-ins for three services this code only has clients for: a Bluetooth master (it commands
// several Bluetooth base daemons), an OTAP service (it updates tags' firmware through a radio
// dongle) and UWB anchors. They keep no radio and no other machine: each rpc answers from what
// its requests carried (the microservices added, the ids scanning, the files uploaded, the tags
// configured). Sessions come from Connect with any non-empty login and certificate.
// Run: dotnet run --project stubs/services -- [master port] [otap port] [uwb port]  (on 127.0.0.1)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using ElbeTec;
using ElbeTecOtap;
using Grpc.Core;
using JalnotorAuthentication;
using JalnotorCommon;
using SyvoMex.Error;
using UwbAnchor;

namespace Services
{
    public class Sessions
    {
        private readonly HashSet<string> m_sessions = new HashSet<string>();

        public JalnotorAuthenticationResponse Connect(JalnotorAuthenticationRequest request)
        {
            if (string.IsNullOrEmpty(request.Login) || string.IsNullOrEmpty(request.Certificate))
                return new JalnotorAuthenticationResponse { Error = Error(ErrorServiceHandlerBase.ERR_INVALID_CREDENTIAL) };
            string session = Guid.NewGuid().ToString();
            lock (m_sessions) m_sessions.Add(session);
            return new JalnotorAuthenticationResponse { Error = Error(ErrorServiceHandlerBase.ERR_OK), SessionId = session };
        }

        public JalnotorError Disconnect(JalnotorInputBaseRequest request)
        {
            lock (m_sessions)
                return Error(m_sessions.Remove(request.SessionId) ? ErrorServiceHandlerBase.ERR_OK : ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID);
        }

        public uint Check(JalnotorInputBaseRequest request)
        {
            lock (m_sessions)
                return request != null && m_sessions.Contains(request.SessionId) ? ErrorServiceHandlerBase.ERR_OK : ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID;
        }

        public static JalnotorError Error(uint code)
        {
            return new JalnotorError { Error = code, LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(code) };
        }
    }

    public class MasterStandIn : ElbeTecMasterPublicService.ElbeTecMasterPublicServiceBase
    {
        private readonly Sessions m_sessions = new Sessions();
        private readonly List<JalnotorMicroserviceItem> m_microservices = new List<JalnotorMicroserviceItem>();
        private readonly Dictionary<string, ElbeTecFilter> m_scanning = new Dictionary<string, ElbeTecFilter>();

        public override Task<JalnotorAuthenticationResponse> Connect(JalnotorAuthenticationRequest request, ServerCallContext context) => Task.FromResult(m_sessions.Connect(request));
        public override Task<JalnotorError> Disconnect(JalnotorInputBaseRequest request, ServerCallContext context) => Task.FromResult(m_sessions.Disconnect(request));

        public override Task<JalnotorMicroserviceAddResult> AddMicroservice(JalnotorManageMicroserviceRequest request, ServerCallContext context)
        {
            uint code = m_sessions.Check(request.Request);
            if (code == ErrorServiceHandlerBase.ERR_OK && string.IsNullOrEmpty(request.MicroserviceInfos?.Hostname))
                code = ErrorServiceHandlerBase.ERR_MS_MANAGEMENT_INVALID_HOST;
            if (code != ErrorServiceHandlerBase.ERR_OK)
                return Task.FromResult(new JalnotorMicroserviceAddResult { Error = Sessions.Error(code) });
            JalnotorMicroserviceItem item = request.MicroserviceInfos.Clone();
            item.MicroserviceId = Guid.NewGuid().ToString();
            lock (m_microservices) m_microservices.Add(item);
            return Task.FromResult(new JalnotorMicroserviceAddResult { Error = Sessions.Error(code), Item = item });
        }

        public override Task<JalnotorError> DeleteMicroservice(JalnotorManageMicroserviceRequest request, ServerCallContext context)
        {
            uint code = m_sessions.Check(request.Request);
            lock (m_microservices)
                if (code == ErrorServiceHandlerBase.ERR_OK && m_microservices.RemoveAll(m => m.MicroserviceId == request.MicroserviceInfos?.MicroserviceId) == 0)
                    code = ErrorServiceHandlerBase.ERR_BLUEMASTER_UNFOUND_MS_BLEBASE_ID;
            return Task.FromResult(Sessions.Error(code));
        }

        private JalnotorMicroserviceListResult list(JalnotorInputBaseRequest request, Func<JalnotorMicroserviceItem, bool> which)
        {
            JalnotorMicroserviceListResult result = new JalnotorMicroserviceListResult { Error = Sessions.Error(m_sessions.Check(request)) };
            if (result.Error.Error == ErrorServiceHandlerBase.ERR_OK)
                lock (m_microservices) result.Items.AddRange(m_microservices.Where(which));
            return result;
        }

        public override Task<JalnotorMicroserviceListResult> ListMicroservices(JalnotorInputBaseRequest request, ServerCallContext context) => Task.FromResult(list(request, m => true));
        public override Task<JalnotorMicroserviceListResult> GetMicroservicesInfos(JalnotorMicroserviceGetInfosRequest request, ServerCallContext context) => Task.FromResult(list(request.Request, m => m.MicroserviceId == request.TargetId));

        public override Task<JalnotorError> ClearMicroservices(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            uint code = m_sessions.Check(request);
            if (code == ErrorServiceHandlerBase.ERR_OK)
                lock (m_microservices) { m_microservices.Clear(); m_scanning.Clear(); }
            return Task.FromResult(Sessions.Error(code));
        }

        private ElbeTecMasterScanResult scan(ElbeTecMasterScanRequest request, bool start)
        {
            uint code = m_sessions.Check(request.ScanRequest?.Request);
            ElbeTecMasterScanResult result = new ElbeTecMasterScanResult();
            lock (m_microservices)
            {
                if (code == ErrorServiceHandlerBase.ERR_OK && request.TargetServicesId.Any(id => !m_microservices.Any(m => m.MicroserviceId == id)))
                    code = ErrorServiceHandlerBase.ERR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES;
                if (code == ErrorServiceHandlerBase.ERR_OK)
                    foreach (string id in request.TargetServicesId)
                    {
                        if (start) m_scanning[id] = request.ScanRequest.Filter ?? new ElbeTecFilter();
                        else m_scanning.Remove(id);
                        result.UpdatedServicesId.Add(id);
                    }
            }
            result.Error = Sessions.Error(code);
            return result;
        }

        public override Task<ElbeTecMasterScanResult> StartBluetoothListening(ElbeTecMasterScanRequest request, ServerCallContext context) => Task.FromResult(scan(request, true));
        public override Task<ElbeTecMasterScanResult> StopBluetoothListening(ElbeTecMasterScanRequest request, ServerCallContext context) => Task.FromResult(scan(request, false));

        /// <summary>
        /// One result a scanning microservice: no radio stands behind them, so nothing is scanned.
        /// </summary>
        public override Task<ElbeTecMasterScanResultList> GetScannedDevices(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            ElbeTecMasterScanResultList result = new ElbeTecMasterScanResultList { Error = Sessions.Error(m_sessions.Check(request)) };
            if (result.Error.Error == ErrorServiceHandlerBase.ERR_OK)
                lock (m_microservices)
                    foreach (string id in m_scanning.Keys)
                        result.Results.Add(new ElbeTecMasterScanResultItem { MicroserviceId = id, MicroserviceResult = new ElbeTecScanResults { Error = Sessions.Error(ErrorServiceHandlerBase.ERR_OK), Scanned = new ElbeTecScanResultList { ClientId = request.ClientId } } });
            return Task.FromResult(result);
        }

        private List<string> scanningJson()
        {
            lock (m_microservices)
                return m_scanning.Select(s => JsonSerializer.Serialize(new { microservice = s.Key, host = m_microservices.First(m => m.MicroserviceId == s.Key).Hostname, filter = s.Value.FilterType.ToString(), devices = new string[0] })).ToList();
        }

        public override Task<ElbeTecMasterScanJsonResultList> GetJsonScannedDevices(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            ElbeTecMasterScanJsonResultList result = new ElbeTecMasterScanJsonResultList { Error = Sessions.Error(m_sessions.Check(request)) };
            if (result.Error.Error == ErrorServiceHandlerBase.ERR_OK)
                result.Results.AddRange(scanningJson());
            return Task.FromResult(result);
        }

        /// <summary>
        /// Streams the JSON of every scanning microservice each half second, until the client
        /// cancels or stops the flow.
        /// </summary>
        public override async Task StartBluetoothDataFlow(ElbeTecMasterScanRequest request, IServerStreamWriter<ElbeTecMasterScanJsonResult> responseStream, ServerCallContext context)
        {
            if (scan(request, true).Error.Error != ErrorServiceHandlerBase.ERR_OK)
                return;
            while (!context.CancellationToken.IsCancellationRequested)
            {
                List<string> json = scanningJson();
                if (json.Count == 0)
                {
                    await responseStream.WriteAsync(new ElbeTecMasterScanJsonResult { CloseStreamingRequest = true });
                    return;
                }
                foreach (string item in json)
                    await responseStream.WriteAsync(new ElbeTecMasterScanJsonResult { Jsonresult = item });
                await Task.Delay(500);
            }
        }

        public override Task<JalnotorError> StopBluetoothDataFlow(ElbeTecMasterScanRequest request, ServerCallContext context) => Task.FromResult(scan(request, false).Error);

        public override Task<ElbeTecMasterMicroserviceStatus> GetServiceStatus(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            ElbeTecMasterMicroserviceStatus status = new ElbeTecMasterMicroserviceStatus { LastError = Sessions.Error(m_sessions.Check(request)), MicroserviceInfos = new JalnotorMicroserviceInfos { ServiceName = "BluetoothMaster stand-in" } };
            lock (m_microservices) status.ScanningServicesId.AddRange(m_scanning.Keys);
            return Task.FromResult(status);
        }
    }

    public class OtapStandIn : ElbeTecOtapPublicService.ElbeTecOtapPublicServiceBase
    {
        private readonly Sessions m_sessions = new Sessions();
        private readonly Dictionary<string, string> m_tagConfigurations = new Dictionary<string, string>();
        private string m_strUploadedFile;
        private JalnotorConfigurationServiceRequest m_configuration;

        public override Task<JalnotorAuthenticationResponse> Connect(JalnotorAuthenticationRequest request, ServerCallContext context) => Task.FromResult(m_sessions.Connect(request));
        public override Task<JalnotorError> Disconnect(JalnotorInputBaseRequest request, ServerCallContext context) => Task.FromResult(m_sessions.Disconnect(request));

        /// <summary>
        /// Ready once an OTAP file has been uploaded.
        /// </summary>
        public override Task<JalnotorOtapReadyResult> CheckOtapReady(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            JalnotorOtapReadyResult result = new JalnotorOtapReadyResult { Error = Sessions.Error(m_sessions.Check(request)) };
            result.IsOtapReady = result.Error.Error == ErrorServiceHandlerBase.ERR_OK && m_strUploadedFile != null;
            return Task.FromResult(result);
        }

        public override Task<JalnotorConfigurationServiceResponse> ConfigureService(JalnotorConfigurationServiceRequest request, ServerCallContext context)
        {
            uint code = m_sessions.Check(request.Request);
            if (code == ErrorServiceHandlerBase.ERR_OK && string.IsNullOrEmpty(request.BleBaseMicroserviceHostname))
                code = ErrorServiceHandlerBase.ERR_BLUEOTAP_CONFIG_INVALID_BLUE_HOSTNAME;
            else if (code == ErrorServiceHandlerBase.ERR_OK && request.BleBaseMicroservicePort == 0)
                code = ErrorServiceHandlerBase.ERR_BLUEOTAP_CONFIG_INVALID_BLUE_PORT;
            else if (code == ErrorServiceHandlerBase.ERR_OK && string.IsNullOrEmpty(request.NordicDevicePortCom))
                code = ErrorServiceHandlerBase.ERR_BLUEOTAP_CONFIG_INVALID_COM_PORT;
            if (code == ErrorServiceHandlerBase.ERR_OK)
                m_configuration = request.Clone();
            return Task.FromResult(new JalnotorConfigurationServiceResponse { Error = code });
        }

        private uint checkTag(JalnotorInputBaseRequest request, string mac, string password)
        {
            uint code = m_sessions.Check(request);
            if (code == ErrorServiceHandlerBase.ERR_OK && string.IsNullOrEmpty(mac))
                code = ErrorServiceHandlerBase.ERR_BLUEOTAP_WRONG_MAC_ADDRESS;
            else if (code == ErrorServiceHandlerBase.ERR_OK && string.IsNullOrEmpty(password))
                code = ErrorServiceHandlerBase.ERR_BLUEOTAP_TAG_PASSWORD;
            return code;
        }

        public override Task<JalnotorConfigurationTagResponse> ConfigureTag(JalnotorConfigurationTagRequest request, ServerCallContext context)
        {
            uint code = checkTag(request.Request, request.TargetMacAddress, request.TagPassword);
            if (code == ErrorServiceHandlerBase.ERR_OK && string.IsNullOrEmpty(request.TagConfigurationBuffer))
                code = ErrorServiceHandlerBase.ERR_BLUEOTAP_WRONG_CONFIG_BUFFER;
            if (code == ErrorServiceHandlerBase.ERR_OK)
                lock (m_tagConfigurations) m_tagConfigurations[request.TargetMacAddress] = request.TagConfigurationBuffer + request.TagValuesBuffer;
            return Task.FromResult(new JalnotorConfigurationTagResponse { Error = code });
        }

        public override Task<JalnotorOtapUploadResponse> UploadOtapFile(JalnotorOtapUploadRequest request, ServerCallContext context)
        {
            uint code = m_sessions.Check(request.Request);
            if (code == ErrorServiceHandlerBase.ERR_OK && !File.Exists(request.OtapFilePath))
                code = ErrorServiceHandlerBase.ERR_BLUEOTAP_WRONG_OTAP_FILE;
            if (code == ErrorServiceHandlerBase.ERR_OK)
                m_strUploadedFile = request.OtapFilePath;
            return Task.FromResult(new JalnotorOtapUploadResponse { Error = code });
        }

        /// <summary>
        /// Updates a tag with the file uploaded (or the one named, which must exist).
        /// </summary>
        public override Task<JalnotorOtapResponse> Otap(JalnotorOtapRequest request, ServerCallContext context)
        {
            uint code = checkTag(request.Request, request.TagMacAddress, request.TagPassword);
            string file = string.IsNullOrEmpty(request.OtapFilePath) ? m_strUploadedFile : request.OtapFilePath;
            if (code == ErrorServiceHandlerBase.ERR_OK && (file == null || !File.Exists(file)))
                code = ErrorServiceHandlerBase.ERR_BLUEOTAP_WRONG_OTAP_FILE;
            return Task.FromResult(new JalnotorOtapResponse { Error = code });
        }

        public override Task<ElbeTecOtapMicroserviceStatus> GetServiceStatus(JalnotorInputBaseRequest request, ServerCallContext context)
        {
            return Task.FromResult(new ElbeTecOtapMicroserviceStatus
            {
                LastError = Sessions.Error(m_sessions.Check(request)),
                MicroserviceInfos = new JalnotorMicroserviceInfos { ServiceName = "Otap stand-in", ConnectorName = m_configuration?.NordicDevicePortCom ?? string.Empty }
            });
        }
    }

    /// <summary>
    /// A UWB anchor ranging one tag: the tag is named after the client, and its distance swings
    /// between 2 and 8 metres, one packet every 200 ms.
    /// </summary>
    public class UwbStandIn : UwbAnchorDataService.UwbAnchorDataServiceBase
    {
        public override async Task StartUwbDataFlow(JalnotorInputBaseRequest request, IServerStreamWriter<JalnotorUwbDataPacket> responseStream, ServerCallContext context)
        {
            for (int i = 0; !context.CancellationToken.IsCancellationRequested; i++)
            {
                await responseStream.WriteAsync(new JalnotorUwbDataPacket
                {
                    AnchorId = "anchor-1",
                    TagId = "tag-" + request.ClientId,
                    DistanceMeters = Math.Round(5 + 3 * Math.Sin(i / 5.0), 3),
                    Timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
                });
                await Task.Delay(200);
            }
        }
    }

    public static class ServicesStandIn
    {
        public static Server Start(int masterPort, int otapPort, int uwbPort)
        {
            Server server = new Server
            {
                Services =
                {
                    ElbeTecMasterPublicService.BindService(new MasterStandIn()),
                    ElbeTecOtapPublicService.BindService(new OtapStandIn()),
                    UwbAnchorDataService.BindService(new UwbStandIn())
                },
                Ports =
                {
                    new ServerPort("127.0.0.1", masterPort, ServerCredentials.Insecure),
                    new ServerPort("127.0.0.1", otapPort, ServerCredentials.Insecure),
                    new ServerPort("127.0.0.1", uwbPort, ServerCredentials.Insecure)
                }
            };
            server.Start();
            return server;
        }

        public static void Main(string[] args)
        {
            int master = args.Length > 0 ? int.Parse(args[0]) : 50060;
            int otap = args.Length > 1 ? int.Parse(args[1]) : 50061;
            int uwb = args.Length > 2 ? int.Parse(args[2]) : 50062;
            Server server = Start(master, otap, uwb);
            Console.WriteLine($"Bluetooth master on 127.0.0.1:{master}, OTAP on {otap}, UWB anchor on {uwb}; Ctrl+C stops.");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
