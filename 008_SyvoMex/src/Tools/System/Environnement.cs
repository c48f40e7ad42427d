using System;

namespace SyvoMex.Tools.System
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// Class used to get all information about the current environnement of the
    /// machine
    /// </summary>
    public class Environnement
    {
        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the variable from the environnement
        /// </summary>
        /// <param name="_strKey">Key of the variable</param>
        /// <returns>the value</returns>
        public static String getVaraviable(string _strKey)
        {
            // Unlike getHome, a missing variable throws a plain Exception naming the key instead
            // of returning null.
            String res = Environment.GetEnvironmentVariable(_strKey);

            if (res != null)
                return res;
            throw new Exception(String.Format("Cannot get variable with key name {0}.", _strKey));
        }
    }
}
