/*
 * Parses the command line, then builds and runs a generic host as a Windows service that hosts the
 * DradaRia background service. Parse errors return -1 without starting the host; otherwise Main
 * awaits the host until shutdown and returns 0.
 */
using CommandLine;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.EventLog;
using System;
using System.Threading.Tasks;

namespace DradaRia
{
    public class Program
    {
        private static async Task<int> Main(string[] args)
        {
            return await Parser.Default.ParseArguments<CommandLineOptions>(args).MapResult(async (CommandLineOptions opts) =>
            {
                await CreateHostBuilder(args, opts).Build().RunAsync();
                return 0;
            }, errs => Task.FromResult(-1));
        }

        public static IHostBuilder CreateHostBuilder(string[] args, CommandLineOptions opts) =>
        Host.CreateDefaultBuilder(args)
            .ConfigureLogging(configureLogging =>
            {
                // Only Information and higher reach the Windows event log; other logging providers
                // keep their default filters.
                configureLogging.AddFilter<EventLogLoggerProvider>(level => level >= LogLevel.Information);
            })
            .UseWindowsService()
            .ConfigureServices((hostContext, services) =>
            {
                // Makes the parsed options instance available through dependency injection.
                services.AddSingleton<CommandLineOptions>(opts);
                // Configure acts on the service collection, so these settings shape the event log
                // provider, not DradaRia.
                services.AddHostedService<DradaRia>().Configure<EventLogSettings>(
                        config =>
                        {
                            config.LogName = "Jalnotor Authentication Windows Service";
                            config.SourceName = "Jalnotor Authentication Windows Service";
                        }
                    );
            });

    }
}
