using System;
using System.Threading;
using System.Threading.Tasks;
using Gateway;
using Google.Protobuf;
using Grpc.Core;
using JalnotorCommon;
using NorteVo.Model.Wirepas.Payload;
using RenroRio;
using SyvoMex.Error;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Membership in the "daemons" collection keeps xUnit from running these tests in parallel with
    /// other classes in that collection, and the fixture is shared by the class's tests.
    /// </summary>
    [Collection("daemons")]
    public class WirepasTests : IClassFixture<WirepasFixture>
    {
        /// <summary>
        /// The channel uses no TLS. xUnit creates a new class instance per test, so each test gets
        /// its own client.
        /// </summary>
        private readonly RenroRioPublicService.RenroRioPublicServiceClient m_client =
            new RenroRioPublicService.RenroRioPublicServiceClient(new Channel("127.0.0.1", 50052, ChannelCredentials.Insecure));

        private JalnotorInputBaseRequest Connect()
        {
            // A new Guid per call keeps client ids distinct. The session id from the response is
            // copied into the request, which then serves as the credential for later calls.
            JalnotorInputBaseRequest request = new JalnotorInputBaseRequest { ClientId = Guid.NewGuid().ToString(), RequestId = "r1" };
            JalnotorAuthentication.JalnotorAuthenticationResponse response = m_client.Connect(new JalnotorAuthentication.JalnotorAuthenticationRequest { Request = request, Login = "admin", Certificate = "admin" });
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, response.Error.Error);
            request.SessionId = response.SessionId;
            return request;
        }

        [Fact]
        public async Task DataFlowStreamsWhatTheGatewayPublishesUntilStopped()
        {
            JalnotorInputBaseRequest request = Connect();
            RenroRioDataRequest flow = new RenroRioDataRequest { Request = request, BrokerAdress = "127.0.0.1", BrokerPort = WirepasFixture.BROKER_PORT };
            GatewayStandIn gateway = new GatewayStandIn("127.0.0.1", WirepasFixture.BROKER_PORT, "gw-flow", "sink1");

            using (CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20)))
            using (AsyncServerStreamingCall<RenroRioDataPacket> stream = m_client.StartWirepasDataFlow(flow, cancellationToken: timeout.Token))
            {
                RenroRioDataPacket packet = null;
                // Each attempt waits 200 ms, publishes one received packet, then waits at most 500
                // ms for the next stream item. Only a packet whose Topic matches the one just
                // published is accepted, so items from earlier attempts are skipped.
                for (int i = 0; i < 50 && packet == null; i++)
                {
                    Thread.Sleep(200);
                    string topic = gateway.PublishReceived(0x42, 238, 238, new byte[] { 0x07, 0x00, 0x00, 0xB4 });
                    Task<bool> next = stream.ResponseStream.MoveNext(timeout.Token);
                    if (await Task.WhenAny(next, Task.Delay(500)) == next && await next && stream.ResponseStream.Current.Topic == topic)
                        packet = stream.ResponseStream.Current;
                }
                Assert.NotNull(packet);
                // The payload bytes are parsed by the Wirepas payload factory and must come out as
                // a location message whose first result has node address 7.
                WirepasLocation location = Assert.IsType<WirepasLocation>(WirepasPayloadFactory.GetInstance().Get(packet.Payload.ToByteArray()));
                Assert.Equal(7u, location.LocationResults[0].node_address);

                // After stopping, the stream is drained until a packet carrying
                // CloseStreamingRequest arrives, and that packet must ask the client to close.
                Assert.Equal(ErrorServiceHandlerBase.ERR_OK, m_client.StopWirepasDataFlow(flow).Error);
                RenroRioDataPacket last = null;
                while (await stream.ResponseStream.MoveNext(timeout.Token) && (last = stream.ResponseStream.Current).CloseStreamingRequest == null) { }
                Assert.True(last.CloseStreamingRequest.CloseSteamingRequiered);
            }
        }

        [Fact]
        public void SendCommandReachesTheGateway()
        {
            JalnotorInputBaseRequest request = Connect();
            // Any flow left for the session is stopped first. The one-second sleep gives the new
            // stream time to start before the command is sent.
            m_client.StopWirepasDataFlow(new RenroRioDataRequest { Request = request, BrokerAdress = "127.0.0.1", BrokerPort = WirepasFixture.BROKER_PORT });
            GatewayStandIn gateway = new GatewayStandIn("127.0.0.1", WirepasFixture.BROKER_PORT, "gw-send", "sink7");
            using (CancellationTokenSource cancel = new CancellationTokenSource())
            {
                AsyncServerStreamingCall<RenroRioDataPacket> stream = m_client.StartWirepasDataFlow(new RenroRioDataRequest { Request = request, BrokerAdress = "127.0.0.1", BrokerPort = WirepasFixture.BROKER_PORT }, cancellationToken: cancel.Token);
                Thread.Sleep(1000);
                SendPacketReq send = new SendPacketReq { Header = new RequestHeader { ReqId = 77, SinkId = "sink7" }, DestinationAddress = 0x42, DestinationEndpoint = 12, Payload = ByteString.CopyFrom(9, 8, 7), Request = request };
                // The response header must echo ReqId 77 and report Ok.
                SendPacketResp resp = m_client.SendRenroRioCommand(send);
                Assert.Equal(77ul, resp.Header.ReqId);
                Assert.Equal(ErrorCode.Ok, resp.Header.Res);
                // The gateway records requests on another thread, so the test polls up to 50 times
                // at 100 ms and locks Requests while reading the first one.
                for (int i = 0; i < 50 && gateway.Requests.Count == 0; i++)
                    Thread.Sleep(100);
                lock (gateway.Requests)
                {
                    Assert.Equal(new byte[] { 9, 8, 7 }, gateway.Requests[0].Payload.ToByteArray());
                    Assert.Equal(0x42u, gateway.Requests[0].DestinationAddress);
                }
                cancel.Cancel();
            }
        }

        [Fact]
        public void StatusAndRefusedSessions()
        {
            JalnotorInputBaseRequest request = Connect();
            JalnotorInputBaseRequest intruder = new JalnotorInputBaseRequest { ClientId = Guid.NewGuid().ToString(), RequestId = "r3" };
            // A wrong certificate with a fresh client id must be refused with
            // ERR_INVALID_CREDENTIAL, and the valid session must keep working afterwards.
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_CREDENTIAL, m_client.Connect(new JalnotorAuthentication.JalnotorAuthenticationRequest { Request = intruder, Login = "admin", Certificate = "wrong" }).Error.Error);
            RenroRioMicroserviceStatus status = m_client.GetServiceStatus(request);
            Assert.Equal(jalnotorMicroservicesGrpc.Constant.JalnotorGrpcConstants.DEFAULT_WIREPAS_BASE_NAME, status.MicroserviceInfos.ServiceName);
            // On a valid session the status has no LastError. Session errors come back in
            // LastError rather than as gRPC failures, as the forged-session call shows.
            Assert.Null(status.LastError);

            // The forged request keeps the real client id but carries a made-up session id, so
            // only the session id can cause the rejection.
            JalnotorInputBaseRequest forged = new JalnotorInputBaseRequest { ClientId = request.ClientId, RequestId = "r2", SessionId = "forged" };
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID, m_client.GetServiceStatus(forged).LastError.Error);
            // A command with an invalid session is answered with AccessDenied in the response
            // header.
            SendPacketResp refused = m_client.SendRenroRioCommand(new SendPacketReq { Header = new RequestHeader { ReqId = 5, SinkId = "sink1" }, Request = forged });
            Assert.Equal(ErrorCode.AccessDenied, refused.Header.Res);
            // After Disconnect, the formerly valid session id is rejected like a forged one.
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, m_client.Disconnect(request).Error);
            Assert.Equal(ErrorServiceHandlerBase.ERR_INVALID_SESSION_ID, m_client.GetServiceStatus(request).LastError.Error);
        }
    }
}
