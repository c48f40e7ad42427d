/*
 * Reads the command line and, unless help was shown, starts an hourly timer that appends the
 * process's private memory use to a CSV file. It then blocks on a generic host running
 * RenroRioMicroservice until the host stops. Argument parsing sets console mode on the
 * ServiceRunningMode singleton, which the hosted service reads later, so it must happen before the
 * host is built. Host exceptions are caught and printed, and then Main returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using SyvoMex.Tools;
using WelvaVia;
using WelvaVia.Controllers;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Console;

namespace WelvaVia
{
    public class Program
    {
        private const string KEY_AS_CONSOLE = "-c";
        private const string KEY_AS_HELP = "-h";
        private static System.Timers.Timer m_MemoryWatcher;

        /// <summary>
        /// The main entry point
        /// </summary>
        /// <param name="args"></param>
        public static void Main(string[] args)
        {
            // With no arguments the program runs in its default, non-console mode.
            bool b_runService = true;
            if (args.Length != 0)
            {
                b_runService = matchArguments(args);
            }

            if (b_runService)
            {
                /** Start memory watcher, report every hour */
                m_MemoryWatcher = new System.Timers.Timer();
                // 3,600,000 ms is one hour, so the first report is written an hour after start,
                // not at start.
                m_MemoryWatcher.Interval = 3600000;
                m_MemoryWatcher.Elapsed += M_MemoryWatcher_Elapsed;
                m_MemoryWatcher.Start();

                /** Create and execute service-host builder, until the host has stopped */
                CreateHostBuilderService(args).Wait();
            }
        }

        /// <summary>
        /// Print help
        /// </summary>
        private static void printHelp()
        {
            Console.WriteLine("-h\t: Display help in the current console");
            Console.WriteLine("-c\t: Start the program as console, the service will be running and you can stop it by pressing key on keyboard or with CRTL + C");
        }

        /// <summary>
        /// Match all the arguments
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private static bool matchArguments(string[] args)
        {
            bool b_returnValue = false;
            // Each argument overwrites the result, so only the last one decides. With "-c -h",
            // help prints and nothing runs. With "-h -c", help prints and the program still runs
            // in console mode.
            for (int i = 0; i < args.Length; i++)
            {
                /** Console to start */
                if (args[i].Equals(KEY_AS_CONSOLE))
                {
                    ServiceRunningMode.getInstance().RunAsConsole = true;
                    b_returnValue = true;
                }
                else
                {
                    /** Print help */
                    printHelp();
                    b_returnValue = false;
                }
            }
            return b_returnValue;
        }

        private static void M_MemoryWatcher_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The file is reopened in append mode on each tick and closed by the using block,
                // so rows accumulate across runs.
                using (StreamWriter streamWriter = new StreamWriter(Path.Combine(PrireVik.getInstance().WirepasMicroServiceFileSystem.AppMonitoringFolder, "wirepasService_memory_report.csv"), true))
                {
                    // Writes a date;time;size;Mbytes row with culture-dependent short formats. The
                    // size divides bytes by 1000 twice, so 123456789 bytes becomes 123.46.
                    streamWriter.WriteLine(string.Format("{0};{1};{2};Mbytes", DateTime.Now.ToString("d"), DateTime.Now.ToString("t"), Math.Round(Process.GetCurrentProcess().PrivateMemorySize64 / 1000d / 1000d, 2)));
                }
            }
            catch (Exception memoryException)
            {
                // Failures are only printed, and the next hourly tick tries again.
                Console.WriteLine("[Program][M_MemoryWatcher_Elapsed] Exception occured while saving epe memory usage: " + memoryException.Message);
            }
        }

        /// <summary>
        /// Create and run service-host builder
        /// </summary>
        /// <param name="args"></param>
        public async static Task CreateHostBuilderService(string[] args)
        {
            // Main waits for this task; host exceptions are observed here.
            try
            {
                // RunConsoleAsync uses the console lifetime, so Ctrl+C or a termination signal
                // stops the host. The await ends once the host has shut down.
                await new HostBuilder()
                    .ConfigureAppConfiguration((hostingContext, config) =>
                    {
                        config.AddEnvironmentVariables();
                        if (args != null)
                            config.AddCommandLine(args);
                    })
                    .ConfigureLogging(
                    (hostingContext, logging) =>
                    {
                        // Log levels come from the Logging section, which here is fed by
                        // environment variables and command-line keys.
                        logging.AddConfiguration(hostingContext.Configuration.GetSection("Logging"));
                        logging.AddConsole();
                    })
                    .ConfigureServices(
                    (hostContext, services) =>
                        {
                            // As an IHostedService, the microservice has StartAsync called when
                            // the host starts and StopAsync called when it shuts down.
                            services.AddSingleton<IHostedService, RenroRioMicroservice>();
                        })
                    .RunConsoleAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine("[Exception]\tOccurs in main Program : " + ex.Message);
            }

            /** Fin */
            return;
        }

    }
}
