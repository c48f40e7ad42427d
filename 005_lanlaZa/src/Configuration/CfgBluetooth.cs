/*
 * Bluetooth service settings built the same way: defaults for host, port and name come from the
 * gRPC constants, and copying is left to CfgService.
 */
using jalnotorMicroservicesGrpc.Constant;

namespace lanlaZa.Configuration
{
    public class CfgBluetooth : CfgService
    {
        public CfgBluetooth() : base()
        {
            host = JalnotorGrpcConstants.DEFAULT_LOCALHOST;
            port = JalnotorGrpcConstants.PORT_BLUETOOTH_REMOTE_API;
            name = JalnotorGrpcConstants.DEFAULT_BLUETOOTH_BASE_NAME;
        }

        public CfgBluetooth(CfgBluetooth config) : base(config)
        {
        }
    }
}
