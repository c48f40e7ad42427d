/*
 * Implements the gRPC service. It covers session connect and disconnect through
 * AuthenticationController, a server stream that forwards packets queued per client by
 * RenroRioDatapacketHandler, a call that stops that flow, a command forwarder that publishes to an
 * MQTT topic per sink, and a status query. The stream, stop, command and status methods first
 * check the session with isSessionAllowed. Failures come back as codes inside the response
 * message, not as gRPC status errors, and caught exceptions become ERR_UNHANDLED_EXCEPTION or
 * InternalError. One MQTT subscriber instance is shared by every call on this service object.
 */
using lanlaZa.Controller;
using lanlaZa.Error;
using lanlaZa.Interfaces;
using SyvoMex.Error;
using SyvoMex.Log;
using WelvaVia.Controllers;
using WelvaVia.Mqtt;
using WelvaVia.Mqtt.Infos;
using NorteVo.Model.Wirepas;
using jalnotorMicroservicesGrpc.Constant;
using RenroRio;
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static RenroRio.RenroRioPublicService;

namespace WelvaVia.Grpc.Services
{

    public class DataFlowService : RenroRioPublicServiceBase
    {
        /// <summary>
        /// Shared by all calls: each stream request subscribes through it, and the end of a stream
        /// or StopWirepasDataFlow unsubscribes through it.
        /// </summary>
        private SolviNorSubscriber m_internal_subscriber = new SolviNorSubscriber();
        private const string KEY_ACK = "ACK";
        private const string KEY_NACK = "NACK";

        public override async Task<JalnotorAuthentication.JalnotorAuthenticationResponse> Connect(JalnotorAuthentication.JalnotorAuthenticationRequest authRequest, ServerCallContext context)
        {
            RenroRioStateController.getInstance().Logger.add(new LogItem("[ENTER][Connect] Try to connect to the authenticate with service"));

            // Runs outside the try block, and its result object is reused as the error carried by
            // the response.
            var jalnotorError = lanlaZa.Error.ErrorHandler.checkEntryParameters(authRequest);
            JalnotorAuthentication.JalnotorAuthenticationResponse response = new JalnotorAuthentication.JalnotorAuthenticationResponse();

            try
            {
                // Validation has two stages, entry parameters and then the authentication request;
                // failing either one replaces the specific code with ERR_INVALID_REQUEST_OBJECT.
                if (ErrorServiceHandlerBase.ERR_OK == jalnotorError.Error)
                {
                    jalnotorError = lanlaZa.Error.ErrorHandler.checkAuthenticationRequest(authRequest);
                    if (ErrorServiceHandlerBase.ERR_OK == jalnotorError.Error)
                    {
                        // connectUser returns a pair: Item1 is the error code and Item2 is the
                        // session id.
                        var authRes = AuthenticationController.getInstance().connectUser(authRequest.Login, authRequest.Certificate, authRequest.Request.ClientId);
                        jalnotorError.Error = authRes.Item1;
                        // Protobuf-generated string setters reject null, so a missing session id
                        // is sent as an empty string.
                        response.SessionId = authRes.Item2 ?? string.Empty;
                    }
                    else
                    {
                        jalnotorError.Error = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
                    }
                }
                else
                {
                    jalnotorError.Error = ErrorServiceHandlerBase.ERR_INVALID_REQUEST_OBJECT;
                }
            }
            catch (System.Exception e) 
            {
                RenroRioStateController.getInstance().Logger.add(new LogItem(e));
                jalnotorError.Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
            // Set after every path, so the message always matches the final code, including the
            // exception case.
            jalnotorError.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(jalnotorError.Error);
            // The response carries a clone, not the object that was validated.
            response.Error = jalnotorError.Clone();
            RenroRioStateController.getInstance().Logger.add(new LogItem($"[LEAVE][Connect] Error code : {response.Error.Error}"));
            return await Task.FromResult(response);
        }

        public override async Task<JalnotorCommon.JalnotorError> Disconnect(JalnotorCommon.JalnotorInputBaseRequest request, ServerCallContext context)
        {
            RenroRioStateController.getInstance().Logger.add(new LogItem("[ENTER][Disconnect] Try to disconnect to the authenticate with service"));
            JalnotorCommon.JalnotorError jalnotorError = new JalnotorCommon.JalnotorError();
            try
            {
                // The session is not checked first and no LastErrorMessage is filled in; the
                // disconnect code is returned as is.
                jalnotorError.Error = AuthenticationController.getInstance().disconnectUser(request.SessionId);
            }
            catch (System.Exception e) 
            {
                RenroRioStateController.getInstance().Logger.add(new LogItem(e));
                jalnotorError.Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
            RenroRioStateController.getInstance().Logger.add(new LogItem($"[LEAVE][Disconnect] Error code : {jalnotorError.Error}"));
            return await Task.FromResult(jalnotorError);
        }

        public override async Task StartWirepasDataFlow(RenroRioDataRequest request, IServerStreamWriter<RenroRioDataPacket> responseStream, ServerCallContext context)
        {
            RenroRioStateController.getInstance().Logger.add(new LogItem("[DataFlowService]\tEnter in StartWirepasDataFlow"));

            try
            {
                // Both the session id and the client id are passed, so a valid session used with a
                // different client id can be refused.
                uint code = AuthenticationController.getInstance().isSessionAllowed(request.Request.SessionId, request.Request.ClientId);

                if (ErrorServiceHandlerBase.ERR_OK == code)
                {
                    // The MQTT subscription starts before the client is registered with the packet
                    // handler, which keys its queues by client id.
                    m_internal_subscriber.Subscribe(request);
                    RenroRioDatapacketHandler.getInstance().AddClient(request.Request.ClientId);                    
                    bool continueStreaming = true;
                    // Polls the packet handler in a loop. The loop ends only on cancellation by
                    // the caller or on an exception, which the outer catch handles.
                    do
                    {
                        // Get last Datapackets received for the broker adress that the user parameter
                        // if there are no RenroRioDataPacket for the current iteration, the list is empty
                        // but never null, it has been initialize before
                        List<RenroRioDataPacket> datapackets = RenroRioDatapacketHandler.getInstance().GetLast(request.Request.ClientId);
                        // Packets are written one at a time in the order GetLast returns them;
                        // each write is awaited before the next.
                        foreach (RenroRioDataPacket oPacket in datapackets)
                        {
                            try
                            {
                                await responseStream.WriteAsync(oPacket);
                            }
                            catch (Exception e) 
                            {
                                RenroRioStateController.getInstance().Logger.add(new LogItem($"[DataFlowService]\tException while writing packet into stream: {e.Message} "));
                                // A broken stream ends the data flow; the catch below removes the
                                // client and its subscription.
                                throw;
                            }
                        }

                        // Cancellation is checked once per pass, after the batch is written, so a
                        // batch already fetched is still sent.
                        if (context.CancellationToken.IsCancellationRequested)
                        {
                            RenroRioStateController.getInstance().Logger.add(new LogItem($"[DataFlowService]\tRequest of cancellation has been received on server side for the current streaming flow."));
                            continueStreaming = false;
                        }

                        // Waits 10 ms between polls, so a packet can sit in the queue for about
                        // that long before it is sent.
                        await Task.Delay(10);
                    } while (continueStreaming);

                    // The client cancelled: its queue and its subscription go with it.
                    RenroRioDatapacketHandler.getInstance().RemoveClient(request.Request.ClientId);
                    // "#" is the MQTT wildcard for all topics, so the whole subscription for this
                    // broker and client is dropped.
                    m_internal_subscriber.Unsubscribe(new MqttSubscribeInfo { Sub_broker_address = request.BrokerAdress, Sub_broker_port = request.BrokerPort, Client_Id = request.Request.ClientId }, new string[] { "#" });
                }
                else
                {
                    // On denial the method returns normally, so the caller sees a stream with no
                    // packets and no error status.
                    RenroRioStateController.getInstance().Logger.add(new LogItem($"[DataFlowService]\tAccess denied with error code: {code}"));
                }
            }
            catch (System.Exception e)
            {
                // Repeats the cleanup of the cancel path; if RemoveClient or Unsubscribe throws
                // here, the exception leaves the method.
                RenroRioStateController.getInstance().Logger.add(new LogItem($"[DataFlowService]\tException: {e.Message} Stopping dataflow..."));
                // remove client and stop the mqtt client subscriber
                RenroRioDatapacketHandler.getInstance().RemoveClient(request.Request.ClientId);
                MqttSubscribeInfo oMqttSubscribeInfo = new MqttSubscribeInfo(); 
                oMqttSubscribeInfo.Sub_broker_address = request.BrokerAdress;
                oMqttSubscribeInfo.Sub_broker_port    = request.BrokerPort;
                oMqttSubscribeInfo.Client_Id          = request.Request.ClientId;
                m_internal_subscriber.Unsubscribe(oMqttSubscribeInfo, new string[] { "#" });
            }
            RenroRioStateController.getInstance().Logger.add(new LogItem("[DataFlowService]\tLeaving StartWirepasDataFlow"));
        }

        public override async Task<JalnotorCommon.JalnotorError> StopWirepasDataFlow(RenroRioDataRequest request, ServerCallContext context)
        {
            JalnotorCommon.JalnotorError oJalnotorError = new JalnotorCommon.JalnotorError();
            RenroRioStateController.getInstance().Logger.add(new LogItem("[DataFlowService]\tEnter in StopWirepasDataFlow"));

            try
            {
                // Uses the same session check as the stream, so only the same session and client
                // pair can stop a flow.
                uint code = AuthenticationController.getInstance().isSessionAllowed(request.Request.SessionId, request.Request.ClientId);

                if (ErrorServiceHandlerBase.ERR_OK == code)
                {
                    // Only the client's queue and subscription are removed; a running
                    // StartWirepasDataFlow loop still checks only its own cancellation token.
                    RenroRioDatapacketHandler.getInstance().RemoveClient(request.Request.ClientId);

                    MqttSubscribeInfo oMqttSubscribeInfo = new MqttSubscribeInfo();
                    oMqttSubscribeInfo.Sub_broker_address = request.BrokerAdress;
                    oMqttSubscribeInfo.Sub_broker_port = request.BrokerPort;
                    oMqttSubscribeInfo.Client_Id = request.Request.ClientId;

                    m_internal_subscriber.Unsubscribe(oMqttSubscribeInfo, new string[] { "#" });
                    oJalnotorError.Error = ErrorServiceHandlerBase.ERR_OK;
                }
                else
                {
                    // The denial code from isSessionAllowed is returned as is, and its message is
                    // filled in after the try block.
                    oJalnotorError.Error = code;
                    RenroRioStateController.getInstance().Logger.add(new LogItem($"[DataFlowService]\tAccess denied with error code: {code}"));
                }
            }
            catch (System.Exception e)
            {
                // This exception is written to the console, not to the state controller's logger.
                Console.WriteLine(e.Message);
                oJalnotorError.Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
                oJalnotorError.LastExceptionMessage = e.Message;
            }
            // Fills the message for the final code on every path, including success.
            oJalnotorError.LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(oJalnotorError.Error);
            RenroRioStateController.getInstance().Logger.add(new LogItem("[DataFlowService]\tLeave StopWirepasDataFlow"));
            return await Task.FromResult(oJalnotorError);
        }

        /// <summary>
        /// WRAPPER SERVICE
        /// Forward sendpacketRequest to the "wm-evk" sink gateway. The sink gateway injects the packet in a running Wirepas.
        /// </summary>
        /// <param name="sendPacketReq"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public override Task<SendPacketResp> SendRenroRioCommand(SendPacketReq sendPacketReq, ServerCallContext context)
        {
            RenroRioStateController.getInstance().Logger.add(new LogItem("[DataFlowService]\tEnter in SendRenroRioCommand"));
            try
            {                
                var code = AuthenticationController.getInstance().isSessionAllowed(sendPacketReq.Request.SessionId, sendPacketReq.Request.ClientId);
                if (ErrorServiceHandlerBase.ERR_OK == code)
                {
                    // A new publisher is made for each call. The topic is SEND_PACKET_TOPIC
                    // followed by "wm-evk/" and the sink id, so sink id "sink1" gives
                    // SEND_PACKET_TOPIC + "wm-evk/sink1".
                    WirepasMessage msg = new WirepasMessage { SendPacketReq = sendPacketReq };
                    SolviNorPublisher o_solviNorPublisher = new SolviNorPublisher();
                    bool published = o_solviNorPublisher.PublishMessage(NorteVoConstant.SEND_PACKET_TOPIC + "wm-evk/" + sendPacketReq.Header.SinkId, msg);

                    RenroRioStateController.getInstance().Logger.add(new LogItem("[DataFlowService]\tLeaving SendRenroRioCommand"));
                    // Echoes the request's ReqId. Res is Ok when PublishMessage returned true and
                    // InternalError otherwise.
                    return Task.FromResult(new SendPacketResp { Header = new ResponseHeader { ReqId = sendPacketReq.Header.ReqId, Res = published ? ErrorCode.Ok : ErrorCode.InternalError } });
                }
                // Denied requests return AccessDenied without writing a log entry.
                return Task.FromResult(new SendPacketResp { Header = new ResponseHeader { ReqId = sendPacketReq.Header.ReqId, Res = ErrorCode.AccessDenied } });
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
                RenroRioStateController.getInstance().Logger.add(new LogItem("[DataFlowService]\tLeaving SendRenroRioCommand with exception : " + e.Message));
                // Header may be null here, so ReqId falls back to 0; a null Request or Header in
                // the session check also lands in this catch.
                return Task.FromResult(new SendPacketResp { Header = new ResponseHeader { ReqId = sendPacketReq.Header?.ReqId ?? 0, Res = ErrorCode.InternalError } });
            }
        }

        public override Task<RenroRioMicroserviceStatus> GetServiceStatus(JalnotorCommon.JalnotorInputBaseRequest request, ServerCallContext context)
        {
            RenroRioStateController.getInstance().Logger.add(new LogItem("[DataFlowService]\tEnter in GetServiceStatus"));
            RenroRioMicroserviceStatus res = new RenroRioMicroserviceStatus();
            try
            {
                // Status details are given only to an allowed session and client pair.
                var code = AuthenticationController.getInstance().isSessionAllowed(request.SessionId, request.ClientId);

                if (ErrorServiceHandlerBase.ERR_OK == code)
                {
                    // MicroserviceInfos is set only on success; on denial or exception only
                    // LastError is filled.
                    res.MicroserviceInfos = new JalnotorCommon.JalnotorMicroserviceInfos();
                    res.MicroserviceInfos.ServiceVersion = Version.getVersion();
                    res.MicroserviceInfos.ServiceName = JalnotorGrpcConstants.DEFAULT_WIREPAS_BASE_NAME;
                    res.MicroserviceInfos.ProtoVersion = JalnotorGrpcConstants.GetVersion();
                    res.MicroserviceInfos.TargetOS = System.Runtime.InteropServices.RuntimeInformation.OSDescription;
                    res.MicroserviceInfos.ConnectorName = "Mqtt Broker Connection";
                }
                else
                {
                    RenroRioStateController.getInstance().Logger.add(new LogItem($"[DataFlowService]\tAccess denied with error code: {code}"));
                    // The denial error echoes the caller's ClientId and RequestId so the caller
                    // can match it to the request.
                    res.LastError = new JalnotorCommon.JalnotorError { Error = code, LastErrorMessage = ErrorServiceHandlerBase.getErrorMessage(code), ClientId = request.ClientId, RequestId = request.RequestId };
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
                // The exception error carries no ClientId or RequestId, only the code and the
                // exception message.
                res.LastError = new JalnotorCommon.JalnotorError { Error = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION, LastExceptionMessage = e.Message };
            }
            RenroRioStateController.getInstance().Logger.add(new LogItem("[DataFlowService]\tLeaving GetServiceStatus"));
            return Task.FromResult(res);
        }
    }
}
