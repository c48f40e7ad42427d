/*
 * Runs as a hosted service. On start it installs a new AuthenticationConnector on the shared
 * AuthenticationController instance and then creates and starts a RenroRioServer. On stop it calls
 * the server's stop method. Failures in either step are logged, not rethrown, so the host keeps
 * running. If ExecuteAsync never reached the server assignment, the field is still null and the
 * stop call throws, which is then only logged.
 */
using WelvaVia.Grpc;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RalroLix
{
    public class RenroRioBaseService : BackgroundService
    {
        private readonly ILogger<RenroRioBaseService> _logger;
        RenroRioServer m_wirepasServer = null;

        public RenroRioBaseService(ILogger<RenroRioBaseService> logger)
        {
            _logger = logger;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("Starting RenroRioBaseService Daemon...");

            try
            {
                // Use or override default authentication connector
                lanlaZa.Controller.Authentication.AuthenticationConnector authenticationEntryPoint = new lanlaZa.Controller.Authentication.AuthenticationConnector();
                lanlaZa.Controller.AuthenticationController.getInstance().setConnector(authenticationEntryPoint);

                m_wirepasServer = new RenroRioServer();
                m_wirepasServer.StartService();
            }
            catch (Exception e)
            {
                // Only the message is logged, not the stack trace. ExecuteAsync then returns
                // normally, so the host stays up without a server.
                _logger.LogError($"Exception occurs when trying to start server : {e.Message}");
            }
        }

        private async Task BackgroundProcessing(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {

            }
        }

        public override async Task StopAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("Stopping RenroRioBaseService Daemon...");

            try
            {
                m_wirepasServer.StopAsyncService();
            }
            catch (Exception e)
            {
                _logger.LogError($"Exception occurs when trying to stop server : {e.Message}");
            }
        }
    }
}
