using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using WelvaVia.Controllers;
using WelvaVia.Grpc;

namespace WelvaVia
{
    /// <summary>
    /// Hosted service whose StartAsync blocks until a stop is requested. StartAsync and StopAsync
    /// coordinate only through the ServiceRunningMode flags CancellationPending and IsAlive.
    /// </summary>
    public class RenroRioMicroservice : IHostedService, IDisposable
    {
        /// <summary>
        /// Class properties and variables.
        /// </summary>
        #region PROPERTIES
        const int I_WAIT_SLEEP = 100;
        /// <summary>
        /// StopAsync polls every I_WAIT_SLEEP ms and gives up once the count exceeds this. For
        /// example, 2000 / 100 means it breaks after the 21st sleep (2100 &gt; 2000), about 2.1 s.
        /// </summary>
        const int I_MAX_TIMEOUT = 2000;

        private readonly ILogger m_logger;
        private readonly IHostApplicationLifetime m_lifetime;
        private RenroRioServer m_wirepasServer;
        #endregion

        /// <summary>
        /// This is the default constructor of RenroRioMicroservice 
        /// </summary>
        /// <param name="logger"></param>
        public RenroRioMicroservice(ILogger<RenroRioServer> logger, IHostApplicationLifetime lifetime)
        {
            m_logger = logger;
            m_lifetime = lifetime;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The core function of this class, all execution here.
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task StartAsync(CancellationToken cancellationToken)
        {
            // CancellationPending is cleared first so a stop request left over from earlier cannot
            // end the wait loop at once. Failures in the update or server start only reach the
            // console, and the method still goes on to wait.
            try
            {
                /** Setup the power down mode */
                ServiceRunningMode.getInstance().setCancellationPending(false);

                /** Default authentication connector, before the configuration update reconnects it */
                lanlaZa.Controller.AuthenticationController.getInstance().setConnector(new lanlaZa.Controller.Authentication.AuthenticationConnector());

                /** Start update configuration */
                if (WelvaVia.Controllers.RenroRioStateController.getInstance().update())
                {
                    m_logger.LogInformation("[RenroRioMicroservice]\t[StartAsync]\tUpdate configuration SUCCESS ...");
                }
                else
                {
                    m_logger.LogInformation("[RenroRioMicroservice]\t[StartAsync]\tCannot update configuration");
                }

                /** Print start log */
                m_logger.LogInformation("[RenroRioMicroservice]\t[StartAsync]\t--------------------------------------------------------");
                m_logger.LogInformation("[RenroRioMicroservice]\t[StartAsync]\tStarting RenroRioMicroservice (Data Service) Daemon...");

                /** Start all task needed */
                m_wirepasServer = new RenroRioServer();
                m_wirepasServer.StartService();

            }
            catch (Exception ex)
            {
                Console.WriteLine("[RenroRioMicroservice]\t[StartAsync]\tStarting wirepas service failed : " + ex.Message);
            }

            /** Start the main stuff */
            try
            {
                /** Actually the service is running */
                ServiceRunningMode.getInstance().setIsAlive(true);
                // In console mode any key press ends the wait and stops the host. The Ctrl+C
                // handler is attached only after ReadKey returns.
                if (ServiceRunningMode.getInstance().RunAsConsole)
                {
                    Console.ReadKey();
                    // The key press stops the host, which then calls StopAsync.
                    m_lifetime.StopApplication();
                    Console.CancelKeyPress += new ConsoleCancelEventHandler(async (e, a) =>
                    {
                        await StopAsync(cancellationToken);
                        return;
                    });
                }
                else
                {
                    /** Keep the program alive until a stop is requested */
                    do
                    {
                        // This blocks the calling thread. The loop ends when CancellationPending
                        // is set, which StopAsync does, or when the host is asked to stop (Ctrl+C
                        // or a termination signal), which cancels the start token.
                        Thread.Sleep(I_WAIT_SLEEP);
                    }
                    while (!ServiceRunningMode.getInstance().getCancellationPending() && !cancellationToken.IsCancellationRequested);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[RenroRioMicroservice]\t[StartAsync]\tWaiting service ending failed with exception message : " + ex.Message);
            }

            /** Now the service is not running */
            ServiceRunningMode.getInstance().setIsAlive(false);
            // IsAlive was cleared just above on every path, which lets StopAsync's wait end before
            // its timeout.
            return Task.CompletedTask;
        }

        /// <summary>
        /// The stop-service function
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task StopAsync(CancellationToken cancellationToken)
        {
            /** Signal close service */
            ServiceRunningMode.getInstance().setCancellationPending(true);

            /** Wait until the timeout for safe deinitialize all background service */
            int i_waitedTime = 0;
            // This is a do-while, so StopAsync always sleeps at least once, even if IsAlive is
            // already false.
            do
            {
                Thread.Sleep(I_WAIT_SLEEP);
                i_waitedTime += I_WAIT_SLEEP;

                /** Timeout reached */
                if (i_waitedTime > I_MAX_TIMEOUT)
                {
                    // Stopping goes on after the timeout without forcing anything down.
                    m_logger.LogInformation("[RenroRioMicroservice]\t[StopAsync]\tTimeout reached for stopping service !");
                    break;
                }
            }
            while (ServiceRunningMode.getInstance().getIsAlive());

            /** Print stop-service message */
            m_logger.LogInformation("[RenroRioMicroservice]\t[StopAsync]\tStopping RenroRioMicroservice (Data Service) RenroRioService Daemon...");
            return Task.CompletedTask;
        }

    }
}
