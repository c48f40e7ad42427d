using System.Text.Json;

namespace lanlaZa.Interfaces.Service
{
    /// <summary>
    /// Interface for managing the connection to a microservice.
    /// </summary>
    public interface IMicroserviceManagement
    {
        public bool isMicroserviceOnline();
        /// <summary>
        /// Config is typed as object, so each implementation decides which config types it accepts.
        /// </summary>
        public bool reconnect(object config);
        public bool disconnect();

        /// <summary>
        /// Changes the stored configuration without reconnecting.
        /// </summary>
        public void updateConfiguration(object config);
    }
}
