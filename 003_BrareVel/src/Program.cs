/*
 * Parses the command line into CommandLineOptions. On success, it builds and runs a host set up as
 * a Windows service around JalroViaBaseService, and Main returns 0 once the host stops. If parsing
 * fails, Main returns -1 without starting the host.
 */
using CommandLine;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.EventLog;


namespace BrareVel {
    public class Program {
        private static async Task<int> Main(string[] args) {
            return await Parser.Default.ParseArguments<CommandLineOptions>(args)
            .MapResult(async (opts) => {
                await CreateHostBuilder(args, opts).Build().RunAsync();
                return 0;
            }, errs => Task.FromResult(-1));
        }

        public static IHostBuilder CreateHostBuilder(string[] args, CommandLineOptions opts) =>
        Host.CreateDefaultBuilder(args)
            .ConfigureLogging(configureLogging => {
                // Limits the Windows event log provider to Information and higher.
                configureLogging.AddFilter<EventLogLoggerProvider>(level => level >= LogLevel.Information);
            })
            .UseWindowsService()
            .ConfigureServices((hostContext, services) => {
                // Registers the parsed options instance as a singleton, so hosted services can
                // receive it through dependency injection.
                services.AddSingleton(opts);
                services.AddHostedService<JalroViaBaseService>()
                    .Configure<EventLogSettings>(config =>
                    {
                        config.LogName = "Jalnotor Bluetooth Base Windows Service";
                        config.SourceName = "Jalnotor Bluetooth Base Windows Service";
                    });
            });
    }
}
