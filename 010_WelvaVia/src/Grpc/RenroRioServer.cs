/*
 * Hosts a gRPC server that exposes the RenroRioPublicService methods implemented by
 * DataFlowService on all IPv4 interfaces, at a fixed port and without TLS. The constructor only
 * builds the server. If building it throws, the exception is logged and m_server stays null.
 * StartService starts listening and reports ERR_OK, ERR_KO when there is no server object, or
 * ERR_UNHANDLED_EXCEPTION when starting throws. StopAsyncService asks the server to shut down
 * without waiting for it to finish.
 */
using lanlaZa.Controller;
using lanlaZa.Interfaces;
using lanlaZa.Interfaces.Authentication;
using SyvoMex.Error;
using jalnotorMicroservicesGrpc.Constant;
using WelvaVia.Controllers;
using WelvaVia.Grpc.Services;
using RenroRio;
using Grpc.Core;
using Grpc.Core.Interceptors;
using SyvoMex.Log;
using System;

namespace WelvaVia.Grpc
{
    public class RenroRioServer
    {
        private const string S_GRPC_DEAFAULT_HOST = "0.0.0.0";
        /// <summary>
        /// Instance field set from the shared port constant; the constructor binds to it and the
        /// start logs print it.
        /// </summary>
        private int I_GRPC_DEFAULT_PORT = JalnotorGrpcConstants.PORT_WIREPAS_REMOTE_API;
        readonly Server m_server;

        public RenroRioServer()
        {
            try
            {
                m_server = new Server
                {
                    Services = { RenroRioPublicService.BindService(new DataFlowService()) },
                    Ports = { new ServerPort(S_GRPC_DEAFAULT_HOST, I_GRPC_DEFAULT_PORT, ServerCredentials.Insecure) }
                };
            }
            catch (Exception e)
            {
                // m_server is readonly, so a failure here leaves it null for the object's whole
                // life; StartService checks for that case.
                RenroRioStateController.getInstance().Logger.add(new LogItem(e));
            }                        
        }

        public uint StartService()
        {
            try
            {
                // The state controller is updated before the null check, so it runs even when the
                // server cannot start.
                RenroRioStateController.getInstance().update();
                RenroRioStateController.getInstance().Logger.add(new LogItem($"[RenroRioServer]\t[StartService]\tTrying to start server on host = {S_GRPC_DEAFAULT_HOST} / port = {I_GRPC_DEFAULT_PORT}"));
                if (null != m_server)
                {
                    m_server.Start();
                    RenroRioStateController.getInstance().Logger.add(new LogItem($"[RenroRioServer]\t[StartService]\tRenroRioMicroservice Server listening on {S_GRPC_DEAFAULT_HOST} : {I_GRPC_DEFAULT_PORT}"));
                    // The authentication connector is the one the starting program installed.
                    return ErrorServiceHandlerBase.ERR_OK;
                }
                RenroRioStateController.getInstance().Logger.add(new LogItem("[RenroRioServer]\t[StartService]\tCannot Start server due to the invalid object (null)"));
                // Reached only when construction failed, so repeated calls keep returning ERR_KO.
                return ErrorServiceHandlerBase.ERR_KO;
            }
            catch (System.Exception e) 
            {
                RenroRioStateController.getInstance().Logger.add(new LogItem(e));
            }
            // Reached only when a call inside the try block throws.
            return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
        }

        public uint StopAsyncService()
        {
            try
            {
                // The returned Task is not awaited, so ERR_OK means shutdown was requested, not
                // completed; a null m_server throws here and yields ERR_UNHANDLED_EXCEPTION.
                m_server.ShutdownAsync();
                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch (System.Exception e) 
            {
                RenroRioStateController.getInstance().Logger.add(new LogItem(e));
            }
            return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
        }
    }
}
