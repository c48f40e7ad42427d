using System;

namespace SyvoMex.Tools.PromptCommand
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// Used to check what is the version of the framework installed
    /// </summary>
    public class CheckFrameworkInstalled
    {
        /// <summary>
        /// Define the constant of keywork ton check the framework
        /// </summary>
        public static readonly string TARGET_PYTHON_KEYWORD = "python";
        public static readonly string TARGET_NRFUTIL_KEYWORD = "nrfutil";

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the installed python version through the command prompt
        /// </summary>
        /// <returns>the line holding the version, otherwise an empty string</returns>
        public static string GetPythonVersion()
        {
            string foundVersion = string.Empty;

            // The named callback argument selects the line-reading overload. With only the
            // command, the call would match both overloads.
            Tuple<string, string> resultCommand = CommandInvoke.executePromptCommand("python --version", callback: null);


            // Only standard output is searched; text written to standard error is never examined.
            if (resultCommand.Item1.Length > 0)
            {
                // Splits on SEP to recover the lines that executePromptCommand joined.
                string[] splits = resultCommand.Item1.Split(CommandInvoke.SEP.ToCharArray());

                foreach(string aStr in splits)
                {
                    // Check each lines
                    if (aStr.ToLower().Contains(TARGET_PYTHON_KEYWORD.ToLower()))
                    {
                        foundVersion = aStr;
                        break;
                    }
                    
                }
            }

            return foundVersion;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Get the installed nrfutil version through the command prompt
        /// </summary>
        /// <returns>the line holding the version, otherwise an empty string</returns>
        public static string GetNrfUtilVersion()
        {
            string foundVersion = string.Empty;

            // Same approach as GetPythonVersion: named callback argument, standard output only,
            // first matching line returned.
            Tuple<string, string> resultCommand = CommandInvoke.executePromptCommand("nrfutil version", callback: null);


            if (resultCommand.Item1.Length > 0)
            {
                string[] splits = resultCommand.Item1.Split(CommandInvoke.SEP.ToCharArray());

                foreach (string aStr in splits)
                {
                    // Check each lines
                    if (aStr.ToLower().Contains(TARGET_NRFUTIL_KEYWORD.ToLower()))
                    {
                        foundVersion = aStr;
                        break;
                    }

                }
            }

            return foundVersion;
        }
    }
}
