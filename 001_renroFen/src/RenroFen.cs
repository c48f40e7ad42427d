/*
 * Acts as the hosted service that the host starts and stops, creating the authentication gRPC
 * server on start and asking it to shut down on stop. Both methods finish synchronously and return
 * a completed task. They log exceptions instead of passing them to the host.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using renroFen.Core.Grpc;

namespace renroFen
{
    public class RenroFen : IHostedService, IDisposable
    {
        private readonly ILogger m_logger;
        private JalnotorAuthenticationServer m_authenticationServer;

        public RenroFen(ILogger<RenroFen> logger)
        {
            this.m_logger = logger;
        }

        public void Dispose() { }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            m_logger.LogInformation("Starting RenroFen Daemon...");
            try
            {
                this.m_authenticationServer = new JalnotorAuthenticationServer();
                // StartService logs its own failures and reports them through its return value, so
                // this catch sees only exceptions that escape the constructor or that call.
                this.m_authenticationServer.StartService();
            }
            catch (Exception e)
            {
                /* Exception has occured */
                this.m_logger.LogError(String.Format("Exception occurs when trying to start server : {0}", e.Message));
            }

            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            this.m_logger.LogInformation("Stopping RenroFen Daemon...");
            try
            {
                // Returns once shutdown has been requested, without waiting for the server to
                // finish stopping.
                this.m_authenticationServer.StopAsyncService();
            }
            catch (Exception e)
            {
                /* Exception has occured */
                this.m_logger.LogError(String.Format("Exception occurs when trying to stop server : {0}", e.Message));
            }

            return Task.CompletedTask;
        }
    }
}
