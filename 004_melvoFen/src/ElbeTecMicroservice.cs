using melvoFen.Core.Configuration;
using melvoFen.Core.Grpc;
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Hosting;
using lanlaZa.Controller.Authentication;
using lanlaZa.Controller;
using SyvoMex.Error;

namespace melvoFen
{
    /// <summary>
    /// Hosted service that loads configuration, installs the default authentication connector and
    /// starts the gRPC server. A configuration failure is only printed; a server that cannot be
    /// built or started fails the host's start.
    /// </summary>
    public class ElbeTecMicroservice : IHostedService, IDisposable
    {
        private readonly ILogger m_logger;
        /// <summary>
        /// Instance of gRPC server in charge of listen incoming gRPC query and call service function
        /// </summary>
        private JalroViaServer m_bleServer;

        public ElbeTecMicroservice(ILogger<ElbeTecMicroservice> logger)
        {
            m_logger = logger;
        }

        public void Dispose() {}

        public Task StartAsync(CancellationToken cancellationToken)
        {
            try
            {
                m_logger.LogInformation("Starting ElbeTecMicroservice Daemon...");

                /// Setup authentication module by default. It's up to administrator / developer to change it and update resource and user base in consequence
                AuthenticationConnector connector = new AuthenticationConnector();
                AuthenticationController.getInstance().setConnector(connector);

                /// Update default configuration (order of update is important due to configuration level priority)
                if (BleMicroServiceConfiguration.getInstance().update())
                {
                    m_logger.LogInformation("Update configuration SUCCESS ...");
                }
                else
                {
                    m_logger.LogInformation("Cannot update configuration");
                }
            }
            catch (Exception e)
            {
                // The suffix tags which step failed, so a console message can be traced back to
                // its try block.
                Console.WriteLine(e.Message + "001.0");
            }

            try
            {
                m_bleServer = new JalroViaServer();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "001.1");
                throw;
            }

            try
            {
                // A server that was not built or could not listen (port in use, say) stops the
                // host's start instead of leaving it running without a server.
                if (ErrorServiceHandlerBase.ERR_OK != m_bleServer.StartService())
                {
                    throw new InvalidOperationException("The gRPC server did not start");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "001.2");
                throw;
            }

            try
            {
                // StopAsync returns a completed task, so discarding its result loses nothing.
                Console.CancelKeyPress += (s, ev) => { StopAsync(cancellationToken); };
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "001.3");
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Asks the gRPC server to shut down: it stops listening at once.
        /// </summary>
        public Task StopAsync(CancellationToken cancellationToken)
        {
            m_logger.LogInformation("Stopping ElbeTecMicroservice Daemon...");
            m_bleServer?.StopAsyncService();

            return Task.CompletedTask;
        }
    }
}
