using System;
using Grpc.Core;
using JalnotorCommon;
using SyvoMex.Error;
using SyvoMex.Log;

namespace daldeTra.Core
{
    /// <summary>
    /// What every gRPC client of the library shares: where the service is, the session the
    /// service gave at login, the last error, and the identity each request carries (one client
    /// id for the client's life, a new request id per call).
    /// </summary>
    public abstract class JalnotorGrpcClientBase
    {
        protected string m_strHost = string.Empty;
        protected int m_iPort = 0;
        protected string m_strLastErrorMessage = string.Empty;
        protected string m_strInternalSessionId = string.Empty;

        private readonly string m_strClientId = Guid.NewGuid().ToString();
        private Channel m_channel;

        public string LastErrorMessage { get { return m_strLastErrorMessage; } }

        public abstract uint connect();
        public abstract uint connect(string host, int port);

        /// <summary>
        /// The channel to the service for a connect: the one an earlier connect opened is shut down
        /// first, so a reconnect leaves no connection behind.
        /// </summary>
        protected Channel openChannel(string host, int port)
        {
            m_channel?.ShutdownAsync();
            m_channel = new Channel(host, port, ChannelCredentials.Insecure);
            return m_channel;
        }

        /// <summary>
        /// Keeps the message of the exception and turns it into an error code: a SyvoMexException
        /// gives its own code, an unreachable service ERR_CLIENT_NOT_CONNECTED, anything else
        /// ERR_UNHANDLED_EXCEPTION.
        /// </summary>
        protected uint HandleClientException(Exception ex)
        {
            m_strLastErrorMessage = ex.Message;
            LoggerHandler.getInstance().Logger.add(new LogItem(ex));

            if (ex is SyvoMexException)
                return (ex as SyvoMexException).ErrorCode;
            if (ex is RpcException && (ex as RpcException).StatusCode == StatusCode.Unavailable)
                return ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED;
            return ErrorServiceHandlerClient.ERR_UNHANDLED_EXCEPTION;
        }

        protected JalnotorInputBaseRequest getRequest()
        {
            return new JalnotorInputBaseRequest
            {
                ClientId = m_strClientId,
                SessionId = m_strInternalSessionId ?? string.Empty,
                RequestId = Guid.NewGuid().ToString()
            };
        }
    }
}
