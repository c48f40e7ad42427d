/*
 * Parses the command-line arguments into CommandLineOptions, then builds and runs a host that can
 * run as a Windows service. A parse failure returns -1 without starting anything. The host
 * registers the parsed options as a singleton and RenroRioBaseService as a hosted service, and
 * writes to a fixed event log name and source.
 */
using CommandLine;
using WelvaVia.Grpc;
using lanlaZa.Controller.Authentication;
using lanlaZa.Controller;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.EventLog;
using System.Threading.Tasks;

namespace RalroLix
{
    public class Program
    {
        static async Task<int> Main(string[] args)
        {
            return await Parser.Default.ParseArguments<CommandLineOptions>(args).MapResult(async opts =>
            {
                await CreateHostBuilder(args, opts).Build().RunAsync();
                // Reached only after the host has shut down, so 0 is the exit code of a normal
                // stop.
                return 0;
            }, errs =>
            {
                return Task.FromResult(-1);
            });
        }

        public static IHostBuilder CreateHostBuilder(string[] args, CommandLineOptions opts)
        {
            return Host.CreateDefaultBuilder(args)
            .ConfigureLogging(configureLogging =>
            {
                // This filter applies only to the event log provider, which receives Information
                // and above; other providers keep the defaults from CreateDefaultBuilder.
                configureLogging.AddFilter<EventLogLoggerProvider>(level => level >= LogLevel.Information);
            })
            .ConfigureServices((hostContext, services) =>
            {
                services.AddSingleton(opts);

                services.AddHostedService<RenroRioBaseService>()
                    .Configure<EventLogSettings>(config =>
                    {
                        config.LogName = "Jalnotor Authentication Windows Service";
                        config.SourceName = "Jalnotor Authentication Windows Service";
                    });
            }).UseWindowsService();
        }
    }
}
