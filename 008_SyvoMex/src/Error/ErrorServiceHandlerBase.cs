/*
 * Defines the numeric error codes that the services and the client library share, and turns a code
 * back into its constant name. Service codes sit in ErrorServiceHandlerBase.
 * ErrorServiceHandlerClient adds the client-only codes and inherits the service codes, so one type
 * gives a client both sets. getErrorMessage reads both classes by reflection, so a uint constant
 * added to either one is named with no other change. Each value must stay unique across the two
 * classes, because the lookup returns the first name whose value matches.
 */
using System;
using System.Reflection;

namespace SyvoMex.Error
{
    /// <summary>
    /// Error codes the services send back in JalnotorError.Error; ERR_OK is success.
    /// </summary>
    public class ErrorServiceHandlerBase
    {
        public const uint ERR_OK = 0;
        public const uint ERR_KO = 1;
        /// <summary>
        /// From 256 the codes run one apart, in the alphabetical order of their names; services and
        /// clients must read the same number the same way, so a new code takes a new value rather
        /// than renumbering the codes after it.
        /// </summary>
        public const uint ERR_AUTHENTICATION_INTERFACE_NOT_DEFINED = 256;
        public const uint ERR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES = 257;
        public const uint ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_AUTHENT_FAILED = 258;
        public const uint ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_CONNNECT_FAILED = 259;
        public const uint ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_DISCONNNECT_FAILED = 260;
        public const uint ERR_BLUEMASTER_UNFOUND_ID_FOR_AUTHENTICATION = 261;
        public const uint ERR_BLUEMASTER_UNFOUND_MS_BLEBASE_ID = 262;
        public const uint ERR_BLUEOTAP_CONFIG_INVALID_AUTH_HOSTNAME = 263;
        public const uint ERR_BLUEOTAP_CONFIG_INVALID_AUTH_PORT = 264;
        public const uint ERR_BLUEOTAP_CONFIG_INVALID_BLUE_HOSTNAME = 265;
        public const uint ERR_BLUEOTAP_CONFIG_INVALID_BLUE_PORT = 266;
        public const uint ERR_BLUEOTAP_CONFIG_INVALID_COM_PORT = 267;
        public const uint ERR_BLUEOTAP_TAG_PASSWORD = 268;
        public const uint ERR_BLUEOTAP_WRONG_CONFIG_BUFFER = 269;
        public const uint ERR_BLUEOTAP_WRONG_MAC_ADDRESS = 270;
        public const uint ERR_BLUEOTAP_WRONG_OTAP_FILE = 271;
        public const uint ERR_BLUETOOTH_CANNOT_STOP_SCANNING_IF_NOT_SCANNING_ALREADY = 272;
        public const uint ERR_BLUETOOTH_COMMAND_EMPTY = 273;
        public const uint ERR_BLUETOOTH_CONNECT_DEVICE_FAILED = 274;
        public const uint ERR_BLUETOOTH_DISCONNECT_DEVICE_FAILED = 275;
        public const uint ERR_BLUETOOTH_EMPTY_COMMAND = 276;
        public const uint ERR_BLUETOOTH_EMPTY_MAC_ADDRESS = 277;
        public const uint ERR_BLUETOOTH_GET_DEVICES_ONLY_IN_START_STATE = 278;
        public const uint ERR_BLUETOOTH_INITIALIZATION_FAILED = 279;
        public const uint ERR_BLUETOOTH_INTERFACE_NON_INIT = 280;
        public const uint ERR_BLUETOOTH_INVALID_COMMAND_OBJECT = 281;
        public const uint ERR_BLUETOOTH_NO_CONNECTION_ESTABLISHED = 282;
        public const uint ERR_BLUETOOTH_SEND_CMD_DEVICE_FAILED = 283;
        public const uint ERR_BLUETOOTH_START_SCANNER_FAILED = 284;
        public const uint ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_CONNECTING = 285;
        public const uint ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_STREAMING = 286;
        public const uint ERR_BLUETOOTH_START_STREAMING_FAILED_WHILE_CONNECTING = 287;
        public const uint ERR_BLUETOOTH_START_STREAMING_FAILED_WHILE_SCANNING = 288;
        public const uint ERR_BLUETOOTH_STOP_SCANNER_DURING_START_FAILED = 289;
        public const uint ERR_BLUETOOTH_STOP_SCANNER_FAILED = 290;
        public const uint ERR_BLUETOOTH_STREAMING_NOT_STARTED = 291;
        public const uint ERR_BLUETOOTH_UNKNOWN_SERVICE_STATE = 292;
        public const uint ERR_BLUEZ_CONNECT_MAC_NOT_FOUND = 293;
        public const uint ERR_BLUEZ_SEND_COMMAND_ERROR = 294;
        public const uint ERR_BLUEZ_WRONG_ADAPTER = 295;
        public const uint ERR_CANNOT_ADD_USER = 296;
        public const uint ERR_CANNOT_REMOVE_USER = 297;
        public const uint ERR_CANNOT_UPDATE_USER_ADD = 298;
        public const uint ERR_CANNOT_UPDATE_USER_REMOVE = 299;
        /// <summary>
        /// The gRPC client base also returns this code when a call fails with the Unavailable
        /// status, so it covers a service that cannot be reached as well as a client that never
        /// connected.
        /// </summary>
        public const uint ERR_CLIENT_NOT_CONNECTED = 300;
        public const uint ERR_ERTLS_INVALID_CONFIG_REQUEST = 301;
        public const uint ERR_ERTLS_INVALID_ERTLS_REQUEST = 302;
        public const uint ERR_ERTLS_INVALID_PROJECT_CONFIGURATION = 303;
        public const uint ERR_INVALID_CERTIFICATE = 304;
        public const uint ERR_INVALID_CLIENT_ID = 305;
        public const uint ERR_INVALID_CLIENT_IP = 306;
        public const uint ERR_INVALID_CLIENT_REQUEST = 307;
        public const uint ERR_INVALID_CREDENTIAL = 308;
        public const uint ERR_INVALID_HOST_ADDRESS = 309;
        public const uint ERR_INVALID_LOGIN = 310;
        public const uint ERR_INVALID_OBJECT = 311;
        public const uint ERR_INVALID_PASSWORD = 312;
        public const uint ERR_INVALID_REQUEST_ID = 313;
        public const uint ERR_INVALID_REQUEST_OBJECT = 314;
        public const uint ERR_INVALID_SESSION_ID = 315;
        public const uint ERR_INVALID_WRONG_SESSION_INFORMATION = 316;
        public const uint ERR_LICENCE_STORE_UNINITIALIZED = 317;
        public const uint ERR_MS_MANAGEMENT_INVALID_HOST = 318;
        public const uint ERR_MS_MANAGEMENT_INVALID_PORT = 319;
        /// <summary>
        /// This is the client base's fallback for any exception that is neither a SyvoMexException
        /// nor an RpcException with the Unavailable status.
        /// </summary>
        public const uint ERR_UNHANDLED_EXCEPTION = 320;
        public const uint WARNING_BLUEMASTER_THE_POOL_OF_MS_ALREADY_CONTAIN_TARGET_ID = 2048;

        /// <summary>
        /// The name of the code, read from the constants of this class and of its client-side
        /// subclass; an unknown code gives its number.
        /// </summary>
        public static string getErrorMessage(uint code)
        {
            // The base class is searched before the client class, so a duplicated value would give
            // the service name; at present no value repeats. Example: 4099 is not in the base, so
            // the second pass returns ERR_INVALID_LICENCE.
            foreach (Type type in new Type[] { typeof(ErrorServiceHandlerBase), typeof(ErrorServiceHandlerClient) })
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    // The IsLiteral test comes first because GetRawConstantValue throws for a
                    // field that is not a constant, and the uint type test makes sure the unboxing
                    // cast cannot fail.
                    if (field.IsLiteral && field.FieldType == typeof(uint) && (uint)field.GetRawConstantValue() == code)
                        return field.Name;
                }
            }
            // When no constant matches, the number is put into a fixed pattern, so
            // getErrorMessage(5000) returns "ERROR_CODE_5000" and the result is never null.
            return String.Format("ERROR_CODE_{0}", code);
        }
    }

    /// <summary>
    /// Codes that only the client library sets, beside the service codes it inherits.
    /// </summary>
    public class ErrorServiceHandlerClient : ErrorServiceHandlerBase
    {
        /// <summary>
        /// Client codes start at 4096, clear of the service codes 0 to 320 and the 2048 warning, so
        /// a value alone shows which side raised it.
        /// </summary>
        public const uint ERR_BLUEMASTER_NOT_ENOUGHT_SCANNING_SERVICE = 4096;
        public const uint ERR_BLUEMASTER_TOO_MUCH_SCANNING_SERVICE = 4097;
        public const uint ERR_INVALID_FEATURE = 4098;
        public const uint ERR_INVALID_LICENCE = 4099;
        public const uint ERR_INVALID_PORT_VALUE = 4100;
        public const uint ERR_LICENCE_MAX_INSTANCE_REACHED = 4101;
        public const uint ERR_STREAMING_THREAD_ALREADY_STARTED = 4102;
    }
}
