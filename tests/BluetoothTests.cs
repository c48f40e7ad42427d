/*
 * Exercises the Bluetooth daemon end to end through BluetoothBasePool and ElbeTecClient: logging
 * in, scanning with and without an RSSI filter, streaming packets through an event, sending GATT
 * commands to one tag, reconfiguring the daemon over raw gRPC, and reading status and logs. Each
 * test gets its own pool and a freshly logged-in client from Connected. Tests poll with short
 * sleeps because scan results and streamed packets arrive asynchronously. Membership of the
 * "daemons" collection means every test shares one DaemonFixture and runs one after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using daldeTra.Core.Bluetooth.Connector;
using daldeTra.Core.Bluetooth.Single.Client;
using ElbeTec;
using lanlaZa.Configuration;
using SyvoMex.Error;
using Xunit;

namespace Tests
{
    [Collection("daemons")]
    public class BluetoothTests
    {
        /// <summary>
        /// MAC address of the tag that the scan and GATT tests expect to find, advertising as
        /// "tag-uart" at -60.
        /// </summary>
        private const string TAG = "C0:FF:EE:00:00:01";

        /// <summary>
        /// Adds a client under a new GUID-based id so repeated calls never collide in a pool,
        /// asserts that the login succeeded, and returns the pool's client for that id.
        /// </summary>
        private static ElbeTecClient Connected(BluetoothBasePool pool)
        {
            CfgBluetooth config = new CfgBluetooth { id = "ble-" + Guid.NewGuid(), login = "admin", password = "admin" };
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, pool.addClient(config));
            return pool.get(config.id);
        }

        /// <summary>
        /// Polls every 100 ms for at most 50 rounds (about 5 s), appending each batch of scan
        /// results, until count distinct MAC addresses have been seen. The list keeps duplicates
        /// and is returned even if the count is never reached, which leaves the caller's assertions
        /// to fail.
        /// </summary>
        private static List<ElbeTecScanResultItem> WaitForDevices(ElbeTecClient client, int count)
        {
            List<ElbeTecScanResultItem> seen = new List<ElbeTecScanResultItem>();
            for (int i = 0; i < 50 && seen.Select(d => d.MacAddress).Distinct().Count() < count; i++)
            {
                Thread.Sleep(100);
                seen.AddRange(client.GetScannedDevices());
            }
            return seen;
        }

        [Fact]
        public void ConnectRefusesAnUnknownUser()
        {
            BluetoothBasePool pool = new BluetoothBasePool();
            Assert.Equal(ErrorServiceHandlerBase.ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_AUTHENT_FAILED,
                pool.addClient(new CfgBluetooth { id = "intruder", login = "admin", password = "wrong" }));
            Assert.Empty(pool.getAllClients());
        }

        [Fact]
        public void ListeningWithAndWithoutFilterThenStop()
        {
            ElbeTecClient client = Connected(new BluetoothBasePool());

            // Stopping before any scan has started is refused with its own error code.
            Assert.Equal(ErrorServiceHandlerBase.ERR_BLUETOOTH_CANNOT_STOP_SCANNING_IF_NOT_SCANNING_ALREADY, client.StopListening());
            // A null filter scans everything; the three devices are then matched on name and RSSI,
            // on manufacturer data and on a raw payload prefix.
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.StartListening(null));
            List<ElbeTecScanResultItem> all = WaitForDevices(client, 3);
            Assert.Contains(all, d => d.MacAddress == TAG && d.LocalName == "tag-uart" && d.Rssi == -60);
            Assert.Contains(all, d => d.MacAddress == "AA:BB:CC:00:00:02" && d.ManufacturerData.Single().Contains("10-20"));
            Assert.Contains(all, d => d.MacAddress == "AA:BB:CC:00:00:01" && d.Payload.StartsWith("0201060516" + "6e2a3408"));

            // With the RSSI filter at -55, only AA:BB:CC:00:00:01 may appear; the tag at -60 must
            // be filtered out.
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.StartListening(new ElbeTecFilter { FilterType = ElbeTecFilter.Types.FilterType.FilterByRssi, MaximumRssi = -55 }));
            List<ElbeTecScanResultItem> near = WaitForDevices(client, 1);
            // A further 300 ms and one more read give devices outside the filter a chance to show
            // up before the check that only one MAC was seen.
            Thread.Sleep(300);
            near.AddRange(client.GetScannedDevices());
            Assert.Equal(new[] { "AA:BB:CC:00:00:01" }, near.Select(d => d.MacAddress).Distinct());

            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.StopListening());
            // After stopping, no scan results are left to read.
            Assert.Empty(client.GetScannedDevices());
        }

        [Fact]
        public void DataFlowStreamsDevicesUntilStopped()
        {
            ElbeTecClient client = Connected(new BluetoothBasePool());
            List<string> received = new List<string>();
            // The list is locked because the event handler adds to it while the test reads it.
            client.evBluetoothPacketReceived += (s, item) => { lock (received) received.Add(item.MacAddress); };

            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.StartBluetoothDataFlow(new ElbeTecFilter()));
            // Waits up to about 5 s for the first streamed packet.
            for (int i = 0; i < 50 && received.Count == 0; i++)
                Thread.Sleep(100);
            Assert.Equal(ElbeTecMicroserviceStatus.Types.ScannerStatus.FlowStart, client.GetStatusService().ScannerStatus);
            // While the data flow runs, the client reports FlowStart and refuses to start a normal
            // scan.
            Assert.Equal(ErrorServiceHandlerBase.ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_STREAMING, client.StartListening(null));
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.StopBluetoothDataFlow());
            lock (received) Assert.Contains(TAG, received);
            // A second stop is refused because streaming has already ended.
            Assert.Equal(ErrorServiceHandlerBase.ERR_BLUETOOTH_STREAMING_NOT_STARTED, client.StopBluetoothDataFlow());
        }

        [Fact]
        public void CommandsReachTheTagOverGatt()
        {
            ElbeTecClient client = Connected(new BluetoothBasePool());
            // The GET returning "blue" shows that the tag keeps the value set by the earlier SET;
            // both calls use password 1234.
            Assert.Equal(new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_OK, "OK"), client.SendCommand(TAG, "SET", "1234", "color blue"));
            Assert.Equal(new Tuple<uint, string>(ErrorServiceHandlerBase.ERR_OK, "blue"), client.SendCommand(TAG, "GET", "1234", "color"));
            // A wrong password is reported in the reply text, while an unknown MAC address is
            // reported in the error code.
            Assert.Equal("ERR PASSWORD", client.SendCommand(TAG, "PING", "0000").Item2);
            Assert.NotEqual(ErrorServiceHandlerBase.ERR_OK, client.SendCommand("11:22:33:44:55:66", "PING", "1234").Item1);
        }

        [Fact]
        public void SetConfigurationReconnectsAndRollsBack()
        {
            // Talks to the Bluetooth daemon on 50051 through the generated gRPC client, logging in
            // with Connect to obtain a session id that the later requests carry in the shared
            // request object.
            ElbeTecPublicService.ElbeTecPublicServiceClient raw = new ElbeTecPublicService.ElbeTecPublicServiceClient(new Grpc.Core.Channel("127.0.0.1", 50051, Grpc.Core.ChannelCredentials.Insecure));
            JalnotorCommon.JalnotorInputBaseRequest request = new JalnotorCommon.JalnotorInputBaseRequest { ClientId = Guid.NewGuid().ToString(), RequestId = "r1" };
            request.SessionId = raw.Connect(new JalnotorAuthentication.JalnotorAuthenticationRequest { Request = request, Login = "admin", Certificate = "admin" }).SessionId;

            // Pointing the daemon at the authentication service on 50050 succeeds, while port 1 is
            // refused as an invalid host address; a new client logging in afterwards shows that
            // authentication still works.
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, raw.SetConfiguration(new JalnotorCommon.JalnotorConfigurationRequest { Request = request, Hostname = "127.0.0.1", Port = 50050 }).Error);
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_HOST_ADDRESS, raw.SetConfiguration(new JalnotorCommon.JalnotorConfigurationRequest { Request = request, Hostname = "127.0.0.1", Port = 1 }).Error);
            Assert.NotNull(Connected(new BluetoothBasePool()));
        }

        [Fact]
        public void StatusLogUserInformationsAndConfiguration()
        {
            ElbeTecClient client = Connected(new BluetoothBasePool());
            // The third argument comes back as UserSpecificName in the status.
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, client.SetUserInformation("hall B", "north wall", "base-7", "45.1,4.8"));
            ElbeTecMicroserviceStatus status = client.GetStatusService();
            Assert.Equal("base-7", status.UserInformations.UserSpecificName);
            Assert.Equal(jalnotorMicroservicesGrpc.Constant.JalnotorGrpcConstants.DEFAULT_BLUETOOTH_BASE_NAME, status.MicroserviceInfos.ServiceName);
            // The statistics string lists call counts for ScanStart, ScanStop, GetResults and
            // SendCommand, in that order.
            Assert.Matches("^ScanStart:\\d+;ScanStop:\\d+;GetResults:\\d+;SendCommand:\\d+;", status.StatisticsSummary.StatsFunctionCall);

            // getLog(n) returns exactly n entries here, and the last ten include the
            // GetServiceStatus call made above.
            List<string> log = client.getLog(3);
            Assert.Equal(3, log.Count);
            Assert.Contains("GetServiceStatus", string.Join("\n", client.getLog(10)));
        }
    }
}
