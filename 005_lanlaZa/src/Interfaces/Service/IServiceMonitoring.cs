using System.Text.Json;

namespace lanlaZa.Interfaces.Service
{
    /// <summary>
    /// Interface for starting and stopping a service.
    /// </summary>
    public interface IServiceMonitoring
    {
        public uint StartService();
        /// <summary>
        /// Returns a uint status code like StartService.
        /// </summary>
        public uint StopAsyncService();
    }
}
