/*
 * Process entry point that builds a generic host. The host reads configuration from environment
 * variables and then from command-line arguments, so the arguments override matching variables. It
 * registers ElbeTecMicroservice as the one hosted service and logs to the console. It runs until
 * the console host is told to stop, such as by Ctrl+C.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace melvoFen
{
    class Program
    {
        public static async Task Main(string[] args) {
            try {
                await new HostBuilder()
                    .ConfigureAppConfiguration((hostingContext, config) =>
                        {
                            config.AddEnvironmentVariables();

                            if (args != null) {
                                config.AddCommandLine(args);
                            }
                        })
                    .ConfigureServices((hostContext, services) =>
                        {
                            services.AddSingleton<IHostedService, ElbeTecMicroservice>();
                        })
                    .ConfigureLogging((hostingContext, logging) =>
                        {
                            logging.AddConfiguration(hostingContext.Configuration.GetSection("Logging"));
                            logging.AddConsole();
                        })
                    .RunConsoleAsync();
  
            }
            catch (Exception e)
            {
                // Exceptions escaping host start or run land here and are only printed, including
                // the one rethrown when the gRPC server fails to start; Main then returns
                // normally.
                Console.WriteLine("[Exception]\tOccurs in main Program : " + e.Message);   
            }
            
        }
    }
}
