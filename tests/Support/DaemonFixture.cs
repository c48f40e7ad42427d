using System;
using System.IO;
using renroFen.Core.Grpc;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One process-wide home folder for the services' files, and the authentication server on its
    /// fixed port 50050, started once for every test that needs a daemon.
    /// </summary>
    public class DaemonFixture : IDisposable
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "jalnotor-tests-" + Environment.ProcessId) + "/";

        private readonly JalnotorAuthenticationServer m_authentication;

        public DaemonFixture()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("JALNOTOR_HOME", Home);
            m_authentication = new JalnotorAuthenticationServer();
            m_authentication.StartService();
        }

        public void Dispose()
        {
            m_authentication.StopAsyncService();
        }
    }

    [CollectionDefinition("daemons", DisableParallelization = true)]
    public class DaemonCollection : ICollectionFixture<DaemonFixture>
    {
    }
}
