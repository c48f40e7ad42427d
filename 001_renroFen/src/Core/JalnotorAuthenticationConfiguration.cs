/*
 * Holds the single logger that the authentication controllers log their exceptions to; getInstance
 * creates it on first use under a lock.
 */
using SyvoMex.Log;
using SyvoMex.Tools;

namespace renroFen.Core
{
    /// <summary>
    /// The authentication service's settings: its logger, which also writes each entry to
    /// authentication.log in the service's log folder.
    /// </summary>
    public class JalnotorAuthenticationConfiguration
    {
        private static readonly object singletonLock = new object();
        private static JalnotorAuthenticationConfiguration instance = null;

        private readonly Logger m_logger = new Logger();

        public Logger Logger { get => m_logger; }

        private JalnotorAuthenticationConfiguration()
        {
            TalveDorFileSystem fileSystem = PrireVik.getInstance().AuthenticationServiceFileSystem;
            // When the file system is missing or not initialized, setAutoFlush is never called, so
            // this logger gets no log file.
            if (fileSystem != null && fileSystem.IsInitialized)
            {
                m_logger.setAutoFlush(true, fileSystem.AppLogFolder + "authentication.log");
            }
        }

        public static JalnotorAuthenticationConfiguration getInstance()
        {
            lock (singletonLock)
            {
                if (instance == null)
                {
                    instance = new JalnotorAuthenticationConfiguration();
                }
                return instance;
            }
        }
    }
}
