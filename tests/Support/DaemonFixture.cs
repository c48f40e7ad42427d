/*
 * Starts three processes in order: the authentication daemon, the process run from
 * stubs/bluez/run.sh on a private bus socket, and the Bluetooth daemon. Their files go under a
 * per-process home folder, and Dispose stops them in reverse order. The Bluetooth server is
 * created only after the bus address points at the socket and the authentication controller has
 * its connector.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using lanlaZa.Controller;
using lanlaZa.Controller.Authentication;
using melvoFen.Core.Grpc;
using renroFen.Core.Grpc;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One process-wide home folder for the services' files, the BlueZ stand-in on a private bus,
    /// and the daemons on their fixed ports (authentication 50050, Bluetooth 50051), started once
    /// for every test that needs a daemon.
    /// </summary>
    public class DaemonFixture : IDisposable
    {
        /// <summary>
        /// Keyed by process id so that concurrent test runs do not share files; the trailing slash
        /// lets paths be built by concatenation, as with bluez.sock.
        /// </summary>
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "jalnotor-tests-" + Environment.ProcessId) + "/";

        /// <summary>
        /// Resolves to four directories above the test build output.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs"));

        private readonly JalnotorAuthenticationServer m_authentication;
        private readonly JalroViaServer m_bluetooth;
        private readonly Process m_bluez;

        public DaemonFixture()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("JALNOTOR_HOME", Home);
            m_authentication = new JalnotorAuthenticationServer();
            m_authentication.StartService();

            string socket = Home + "bluez.sock";
            m_bluez = Process.Start(new ProcessStartInfo("/bin/sh", new[] { Stubs + "/bluez/run.sh", socket }) { RedirectStandardError = true, RedirectStandardOutput = true });
            // Waits up to about 10 s for the socket file, then another 1.5 s before the bus
            // address is published.
            for (int i = 0; i < 100 && !File.Exists(socket); i++)
                Thread.Sleep(100);
            Thread.Sleep(1500);
            Environment.SetEnvironmentVariable("DBUS_SYSTEM_BUS_ADDRESS", "unix:path=" + socket);

            AuthenticationController.getInstance().setConnector(new AuthenticationConnector());
            m_bluetooth = new JalroViaServer();
            m_bluetooth.StartService();
        }

        public void Dispose()
        {
            m_bluetooth.StopAsyncService();
            m_authentication.StopAsyncService();
            // Kill(true) ends the whole process tree started through run.sh.
            m_bluez.Kill(true);
        }
    }

    /// <summary>
    /// DisableParallelization keeps this collection's tests from running alongside other
    /// collections, and every class marked "daemons" shares one DaemonFixture.
    /// </summary>
    [CollectionDefinition("daemons", DisableParallelization = true)]
    public class DaemonCollection : ICollectionFixture<DaemonFixture>
    {
    }
}
