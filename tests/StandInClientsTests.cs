/*
 * Drives the master, OTAP and UWB clients against gRPC servers that StandInServersFixture starts
 * once for the class on ports 50060, 50061 and 50062. Each test connects to its port and logs in
 * where the service needs a session. It then checks the error codes and state the client reports
 * for valid and invalid calls, and the UWB test polls for streamed packets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using daldeTra.Core.Bluetooth.Single.Client;
using daldeTra.Core.Uwb.Single.Client;
using ElbeTec;
using Grpc.Core;
using SyvoMex.Error;
using Xunit;

namespace Tests
{
    public class StandInServersFixture : IDisposable
    {
        /// <summary>
        /// xUnit builds the fixture before the first test of the class, so the servers start then;
        /// Dispose stops them after the last test.
        /// </summary>
        public readonly Server Server = Services.ServicesStandIn.Start(50060, 50061, 50062);

        public void Dispose()
        {
            Server.KillAsync().Wait();
        }
    }

    public class StandInClientsTests : IClassFixture<StandInServersFixture>
    {
        [Fact]
        public void MasterManagesMicroservicesAndTheirScans()
        {
            ElbeTecMasterClient master = new ElbeTecMasterClient();
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, master.connect("127.0.0.1", 50060));
            // No session exists before connectAuthentication, so adding a microservice is refused.
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID, master.AddMicroservice("127.0.0.1", 50051, "base").Item1);
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, master.connectAuthentication("operator", "pwd"));

            // An empty host is refused with a client-side code.
            Assert.Equal(ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS, master.AddMicroservice("", 50051).Item1);
            // Item2 of the reply is the id used afterwards to target scans and to delete the
            // microservice.
            Tuple<uint, string> added = master.AddMicroservice("127.0.0.1", 50051, "base");
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, added.Item1);
            Assert.Single(master.ListMicroservices().Items);

            // A scan naming an id the master does not know is refused.
            Assert.Equal(ErrorServiceHandlerBase.ERR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES, master.startBluetoothScanner(new ElbeTecFilter(), new List<string> { "unknown" }));
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, master.startBluetoothScanner(new ElbeTecFilter(), new List<string> { added.Item2 }));
            Assert.Equal(new[] { added.Item2 }, master.getScanningIds());
            // The first JSON entry mentions the scanning microservice's id.
            Assert.Contains(added.Item2, master.getJsonScannedDevices()[0]);
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, master.stopBluetoothScanner(new List<string> { added.Item2 }));
            Assert.Empty(master.getServiceStatus().ScanningServicesId);
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, master.DeleteMicroservice(added.Item2));
        }

        [Fact]
        public void OtapUploadsAFileThenUpdatesATag()
        {
            ElbeTecOtapClient otap = new ElbeTecOtapClient();
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, otap.connect("127.0.0.1", 50061));
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, otap.connectAuthentication("operator", "pwd"));

            // GetTempFileName creates an empty file, so this path exists while the one with
            // ".absent" appended does not.
            string firmware = Path.GetTempFileName();
            Assert.Equal(ErrorServiceHandlerBase.ERR_BLUEOTAP_WRONG_OTAP_FILE, otap.UploadOtapFile(firmware + ".absent"));
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, otap.UploadOtapFile(firmware));
            Assert.True(otap.CheckOtapReady());
            Assert.Equal(ErrorServiceHandlerClient.ERR_BLUETOOTH_EMPTY_MAC_ADDRESS, otap.Otap("", "1234", ""));
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, otap.Otap("C0:FF:EE:00:00:01", "1234", ""));
            // An empty tag password is refused.
            Assert.Equal(ErrorServiceHandlerBase.ERR_BLUEOTAP_TAG_PASSWORD, otap.ConfigureTag("C0:FF:EE:00:00:01", "", "period"));
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, otap.ConfigureService("127.0.0.1", 50051, "/dev/ttyACM0"));
            // The connector passed to ConfigureService is reported back in the service status.
            Assert.Equal("/dev/ttyACM0", otap.GetServiceStatus().MicroserviceInfos.ConnectorName);
        }

        [Fact]
        public void UwbStreamsTheAnchorsRanges()
        {
            JalnotorUwbBase uwb = new JalnotorUwbBase();
            // The data flow cannot start before connect.
            Assert.Equal(ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED, uwb.StartUwbDataFlow());
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, uwb.connect("127.0.0.1", 50062));
            List<UwbAnchor.JalnotorUwbDataPacket> packets = new List<UwbAnchor.JalnotorUwbDataPacket>();
            uwb.evUwbDataReceived += (s, p) => { lock (packets) packets.Add(p); };
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, uwb.StartUwbDataFlow());
            // The result of this second start is not checked; the third start, made once packets
            // have arrived, is refused as already started.
            uwb.StartUwbDataFlow();
            // Waits up to about 5 s for two packets.
            for (int i = 0; i < 50 && packets.Count < 2; i++)
                Thread.Sleep(100);
            Assert.Equal(ErrorServiceHandlerClient.ERR_STREAMING_THREAD_ALREADY_STARTED, uwb.StartUwbDataFlow());
            lock (packets)
            {
                Assert.True(packets.Count >= 2);
                Assert.StartsWith("tag-", packets[0].TagId);
                Assert.InRange(packets[1].DistanceMeters, 2, 8);
            }
        }
    }
}
