/*
 * Microservice states with explicit values, from unknown (0) to connected (4).
 */
using System.Security.Cryptography.X509Certificates;

namespace lanlaZa.Model.Bluetooth
{
    public enum EnuMicroserviceState : int
    {
        unknown = 0x00,
        pending = 0x01,
        scanning = 0x02,
        connecting = 0x03,
        connected = 0x04
    }
}
