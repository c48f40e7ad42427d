/*
 * Runs a gRPC server for JalnotorAuthenticationPublicService, with calls handled by a
 * DradaRiaImplement instance. The constructor builds and configures the server but does not start
 * it. StartService must be called next, and StopAsyncService then requests shutdown. Failures are
 * logged through the JalnotorAuthenticationConfiguration logger, and start and stop report them as
 * ErrorServiceHandlerBase codes instead of throwing.
 */
using System;

using Grpc.Core;
using SyvoMex.Log;
using SyvoMex.Error;
using JalnotorAuthentication;
using jalnotorMicroservicesGrpc.Constant;
using lanlaZa.Interfaces.Service;
using renroFen.Core.Grpc.Services;

namespace renroFen.Core.Grpc
{
    public class JalnotorAuthenticationServer : IServiceMonitoring
    {
        private const int I_GRPC_DEFAULT_PORT = JalnotorGrpcConstants.PORT_AUTHENTICATION_REMOTE_API;
        private const String S_GRPC_DEAFAULT_HOST = "0.0.0.0";

        private readonly Server m_server;

        public JalnotorAuthenticationServer()
        {
            /*
             * Constructor 
             */
            try
            {
                /*
                 * Create server and initiate ports
                 */
                Server server = new Server();
                // Registers the generated binding so incoming calls for this service go to the
                // implementation instance.
                server.Services.Add(JalnotorAuthenticationPublicService
                                        .BindService(new DradaRiaImplement()));
                server.Ports.Add(new ServerPort(S_GRPC_DEAFAULT_HOST, I_GRPC_DEFAULT_PORT, ServerCredentials.Insecure));

                this.m_server = server;
            }
            catch (Exception e)
            {
                JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(e));
            }
        }

        public UInt32 StartService()
        {
            try
            {
                // Start binds the configured port, so a bind failure surfaces here and becomes
                // ERR_UNHANDLED_EXCEPTION.
                m_server.Start();
                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch (Exception e)
            {
                JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(e));
                return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
        }

        public UInt32 StopAsyncService()
        {
            try
            {
                // ERR_OK here means shutdown was started; the returned task is not awaited.
                m_server.ShutdownAsync();
                return ErrorServiceHandlerBase.ERR_OK;
            }
            catch (Exception e)
            {
                JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(e));
                return ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
            }
        }
    }
}
