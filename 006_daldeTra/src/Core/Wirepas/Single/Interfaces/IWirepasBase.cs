using RenroRio;
using System;
using System.Linq;

namespace daldeTra.Core.Wirepas.Single.Interfaces
{
    /// <summary>
    /// Single Wirepas gateway contract. Stop takes the same hostname and port that were given to
    /// start. SendRenroRioCommand returns a status code paired with a text.
    /// </summary>
    public interface IWirepasBase
    {
        //function used to retrieve messages from a wirepas gateway
        uint StartWirepasDataFlow(string hostname, int port);

        //function to stop retrieving messages from a wirepas gateway
        uint StopWirepasDataFlow(string hostname, int port);

        //function used to send a command to a wirepas device
        Tuple<uint, string> SendRenroRioCommand(uint destinationAddress, uint sourceEndpoint, uint destinationEndpoint, byte[] command);

        //function used to get the service status
        RenroRioMicroserviceStatus GetServiceStatus();
    }
}
