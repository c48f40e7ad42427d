/*
 * Builds a gRPC server that listens on all IPv4 interfaces at a fixed port and serves one bound
 * service implementation. It exposes start and stop calls that return status codes instead of
 * throwing. The constructor must run first. If building fails there, the error is logged and
 * m_server stays null, so a later StartService or StopAsyncService catches the resulting exception
 * and returns ERR_UNHANDLED_EXCEPTION. Every failure is logged through the configuration
 * singleton's logger.
 */
using melvoFen.Core.Configuration;
using System;
using Grpc.Core;
using ElbeTec;
using jalnotorMicroservicesGrpc.Constant;
using melvoFen.Core.Grpc.Services;
using SyvoMex.Log;
using SyvoMex.Error;
using lanlaZa.Interfaces.Service;

namespace melvoFen.Core.Grpc
{
    public class JalroViaServer : IServiceMonitoring
    {
        /// <summary>
        /// Hard default value for gRPC server port
        /// </summary>
        private const int I_GRPC_DEFAULT_PORT = JalnotorGrpcConstants.PORT_BLUETOOTH_REMOTE_API;

        /// <summary>
        /// Hard default value for gRPC server hostname. "0.0.0.0" means that gRPC server is listening for every incoming IP connection
        /// </summary>
        private const string S_GRPC_DEAFAULT_HOST = "0.0.0.0";

        /// <summary>
        /// gRPC server instance
        /// </summary>
        private readonly Server m_server;

        public JalroViaServer()
        {
            try
            {
                Server server = new Server();
                // The implementation instance is created here and lives as long as the server;
                // BindService maps its methods onto the generated service definition.
                server.Services.Add(ElbeTecPublicService.BindService(new JalroViaServiceImplement()));
                server.Ports.Add(new ServerPort(S_GRPC_DEAFAULT_HOST, I_GRPC_DEFAULT_PORT, ServerCredentials.Insecure));
                // Assigned only after both registrations succeed, so a failure part-way leaves the
                // field null instead of holding a half-configured server.
                m_server = server;
            }
            catch (Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(e));
            }
        }

        public uint StartService()
        {
            try
            {
                /// Launch gRPC server with errors handling
                m_server.Start();
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem("ElbeTecMicroservice Server listening on " + S_GRPC_DEAFAULT_HOST + " : " + I_GRPC_DEFAULT_PORT));

                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch (Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(e));
                return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
        }

        public uint StopAsyncService()
        {
            try
            {
                // The returned Task is not awaited, so ERR_OK means shutdown was requested, not
                // that in-flight calls have finished.
                m_server.ShutdownAsync();
                return (ErrorServiceHandlerBase.ERR_OK);
            }
            catch (Exception e)
            {
                BleMicroServiceConfiguration.getInstance().Logger.add(new LogItem(e));
                return (ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION);
            }
        }
    }
}
