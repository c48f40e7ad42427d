namespace jalnotorMicroservicesGrpc.Constant
{
    /// <summary>
    /// Where the services listen by default, their names, and the version of the protocol files.
    /// </summary>
    public static class JalnotorGrpcConstants
    {
        public const string DEFAULT_LOCALHOST = "127.0.0.1";

        public const int PORT_AUTHENTICATION_REMOTE_API = 50050;
        public const int PORT_BLUETOOTH_REMOTE_API = 50051;
        public const int PORT_WIREPAS_REMOTE_API = 50052;

        public const string DEFAULT_AUTHENTICATION_NAME = "Authentication";
        public const string DEFAULT_BLUETOOTH_BASE_NAME = "BluetoothBase";
        public const string DEFAULT_WIREPAS_BASE_NAME = "WirepasBase";

        private const string PROTO_VERSION = "1.0.0";

        public static string GetVersion()
        {
            return PROTO_VERSION;
        }
    }
}
