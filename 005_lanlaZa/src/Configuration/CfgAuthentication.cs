/*
 * Authentication service settings: the default constructor fills host, port and name from the gRPC
 * constants, and the copy constructor leaves all copying to CfgService.
 */
using jalnotorMicroservicesGrpc.Constant;

namespace lanlaZa.Configuration
{
    public class CfgAuthentication : CfgService
    {
        public CfgAuthentication() : base()
        {
            host = JalnotorGrpcConstants.DEFAULT_LOCALHOST;
            port = JalnotorGrpcConstants.PORT_AUTHENTICATION_REMOTE_API;
            name = JalnotorGrpcConstants.DEFAULT_AUTHENTICATION_NAME;
        }

        public CfgAuthentication(CfgAuthentication config) : base(config)
        {}
    }
}
