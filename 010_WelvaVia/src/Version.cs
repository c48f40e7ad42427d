using System;

namespace WelvaVia
{
    /// <summary>
    /// Generated version information of this program
    /// </summary>
	public class Version
    {
        //AUTO GENERATED VERSION NUMBER
        public const uint VERSION_PROTO_MAJOR = 0;
        public const uint VERSION_PROTO_MINOR = 0;
        public const uint VERSION_PROTO_RELEASE = 3;

        /// <summary>
        /// Get the current version in shape : XXX.XXX.XXX
        /// </summary>
        /// <returns></returns>
        public static string getVersion()
        {
            // Parts are joined with dots and no zero padding. For example, 0, 0, 3 gives "0.0.3",
            // not the XXX.XXX.XXX width.
            return VERSION_PROTO_MAJOR.ToString() + "." + VERSION_PROTO_MINOR.ToString() + "." + VERSION_PROTO_RELEASE.ToString();
        }
    }
}
