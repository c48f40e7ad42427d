/*
 * Runs as a hosted background service. On start, it registers a new authentication connector with
 * the authentication controller's shared instance, then creates and starts a JalroViaServer. On
 * stop, it asks that server to stop. Exceptions from starting or stopping are logged, not
 * rethrown, so a server failure does not stop the host.
 */
using melvoFen.Core.Grpc;
using lanlaZa.Controller;
using lanlaZa.Controller.Authentication;
using lanlaZa.Interfaces.Authentication;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace BrareVel {
    public class JalroViaBaseService : BackgroundService {
        private readonly ILogger<JalroViaBaseService> _logger;

        /// <summary>
        /// Stays null until StartAsync gets past the server constructor, and is used again only by
        /// StopAsync.
        /// </summary>
        private JalroViaServer m_bleServer;

        public JalroViaBaseService(ILogger<JalroViaBaseService> logger) {
            this._logger = logger;
        }

        public override async Task StartAsync(CancellationToken cancellationToken) {
            this._logger.LogInformation("Starting JalroViaBaseService Daemon...");

            try {
                AuthenticationConnector authConnector = new AuthenticationConnector();
                AuthenticationController.getInstance().setConnector(authConnector);

                m_bleServer = new JalroViaServer();
                m_bleServer.StartService();
            }
            catch (Exception ex) {
                this._logger.LogError(string.Format("Exception occurs when trying to start server : {0}" , ex.Message));
            }
        }

        protected async override Task ExecuteAsync(CancellationToken stoppingToken) {
            this._logger.LogInformation("ExecuteAsync function called JalroViaBaseService Daemon...");
        }

        private async Task BackgroundProcessing(CancellationToken stoppingToken) {
            while (!stoppingToken.IsCancellationRequested) {
            }
        }

        public override async Task StopAsync(CancellationToken stoppingToken) {
            this._logger.LogInformation("Stopping JalroViaBaseService Daemon...");
            try {
                // If StartAsync failed before assigning the server, this call throws and the catch
                // below only logs it.
                m_bleServer.StopAsyncService();
              
            } catch (Exception ex ) {
                this._logger.LogError(string.Format("Exception occurs when trying to stop server : {0}" , ex.Message));
            }

        }

    }
}
