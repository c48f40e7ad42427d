namespace WelvaVia
{
    /// <summary>
    /// How the service runs (as a console program or as a service) and the flags by which its
    /// start and stop coordinate.
    /// </summary>
    public class ServiceRunningMode
    {
        private static readonly object singletonLock = new object();
        private static ServiceRunningMode instance = null;

        private volatile bool m_bCancellationPending;
        private volatile bool m_bIsAlive;

        public bool RunAsConsole { get; set; }

        public static ServiceRunningMode getInstance()
        {
            lock (singletonLock)
            {
                if (instance == null)
                {
                    instance = new ServiceRunningMode();
                }
                return instance;
            }
        }

        public void setCancellationPending(bool state) { m_bCancellationPending = state; }
        public bool getCancellationPending() { return m_bCancellationPending; }
        public void setIsAlive(bool state) { m_bIsAlive = state; }
        public bool getIsAlive() { return m_bIsAlive; }
    }
}
