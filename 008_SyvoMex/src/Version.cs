using System;

namespace SyvoMex
{
    /// <summary>
    /// Reports build information about this library.
    /// </summary>
    public class Version
    {

        //------------------------------------------------------------------------------
        /// <summary>
        /// Values for the Binary Info
        /// </summary>
        public static readonly string KEY_DOTNET_CORE = ".Net Core"; //<! Define the key for dotnet core code used
        public static readonly string KEY_DOTNET_STANDARD = ".Net Standard"; //<! Define the key for dotnet standard code used
        public static readonly string KEY_DOTNET_FRAMEWORK = ".Net Framework"; //<! Define the key for dotnet framework code used
        public static readonly string KEY_DOTNET_UNKNOWN = ".Net Unknown";  //<! Define the key for unknown dotnet code used
        

        public static string getVersion()
        {
            return typeof(Version).Assembly.GetName().Version.ToString();
        }

        public static string getFramework()
        {
            // Always reports the .Net Core key; the other keys are never returned here.
            return KEY_DOTNET_CORE;
        }
    }
}
