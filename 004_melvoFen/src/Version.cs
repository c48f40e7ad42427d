/*
 * Holds the protocol version as three constants and joins them with dots as major.minor.release,
 * which gives "1.1.0" for the current values.
 */
using System;

namespace melvoFen
{
    /// <summary>
    /// ElbeTecMicroservice version definition
    /// Follow convention major.minor.release
    /// </summary>
    public class Version
    {
        public const uint VERSION_PROTO_MAJOR = 1;
        public const uint VERSION_PROTO_MINOR = 1;
        public const uint VERSION_PROTO_RELEASE = 0;

        public static string getVersion()
        {
            return VERSION_PROTO_MAJOR.ToString() + "." + VERSION_PROTO_MINOR.ToString() + "." + VERSION_PROTO_RELEASE.ToString();
        }
    }
}
