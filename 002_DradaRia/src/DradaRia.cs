/*
 * Runs an authentication server as a hosted background service: ExecuteAsync creates and starts
 * it, and StopAsync stops it through a shared field, so stopping relies on start having set that
 * field. Exceptions from either step are logged by message only and not rethrown, so the host
 * keeps running.
 */
using Microsoft.Extensions.Hosting;
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using renroFen.Core.Grpc;

namespace DradaRia
{
    public class DradaRia : BackgroundService
    {
        private readonly ILogger<DradaRia> _logger;
        /// <summary>
        /// Set by ExecuteAsync; stays null if the constructor throws.
        /// </summary>
        private JalnotorAuthenticationServer m_authenticationServer;

        #region Methods

        public DradaRia(ILogger<DradaRia> logger)
        {
            _logger = logger;
        }

        protected async override Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("Starting RenroFen Daemon...");
            try
            {
                m_authenticationServer = new JalnotorAuthenticationServer();
                m_authenticationServer.StartService();
            }
            catch (Exception e)
            {
                // Only the message is logged, not the stack trace, and the host is not stopped.
                _logger.LogError("Exception occurs when trying to start server : {0}", e.Message);
            }
        }

        public override async Task StopAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("Stopping RenroFen Daemon...");
            try
            {
                m_authenticationServer.StopAsyncService();
            }
            catch (Exception e)
            {
                _logger.LogError("Exception occurs when trying to stop server : {0}", e.Message);
            }
        }

        #endregion
    }
}
