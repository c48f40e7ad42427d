/*
 * Starts an MQTT broker and the daemon's DLL as separate processes with redirected streams, then
 * blocks until both ports accept TCP connections. Dispose kills both process trees, the daemon
 * first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A mosquitto broker on 127.0.0.1:18830 and the Wirepas daemon (010's program, in its own
    /// process) on its fixed port 50052, logging users in through the authentication daemon of
    /// the "daemons" collection.
    /// </summary>
    public class WirepasFixture : IDisposable
    {
        public const int BROKER_PORT = 18830;

        private readonly Process m_broker;
        private readonly Process m_daemon;

        public WirepasFixture()
        {
            m_broker = Process.Start(new ProcessStartInfo("mosquitto", $"-p {BROKER_PORT}") { RedirectStandardError = true, RedirectStandardOutput = true });
            // A separate per-process home folder, passed only through the daemon's environment.
            string home = Path.Combine(Path.GetTempPath(), "jalnotor-wirepas-" + Environment.ProcessId) + "/";
            Directory.CreateDirectory(home);
            // Finds the daemon's DLL by replacing "/tests/" in this build output path with the
            // daemon's project folder.
            ProcessStartInfo daemon = new ProcessStartInfo("dotnet", new[] { AppContext.BaseDirectory.Replace("/tests/", "/010_WelvaVia/") + "WelvaVia.dll" }) { RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true };
            daemon.Environment["JALNOTOR_HOME"] = home;
            m_daemon = Process.Start(daemon);
            WaitForPort(BROKER_PORT);
            WaitForPort(50052);
        }

        /// <summary>
        /// Tries a TCP connection every 100 ms for up to 200 attempts (about 20 s) and returns at
        /// the first success; if no attempt succeeds it returns without an error.
        /// </summary>
        private static void WaitForPort(int port)
        {
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            m_daemon.Kill(true);
            m_broker.Kill(true);
        }
    }
}
