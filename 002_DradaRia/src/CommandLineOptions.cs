/*
 * Declares no options, so parsing accepts only arguments the parser handles itself.
 */
using CommandLine;

namespace DradaRia
{
    public class CommandLineOptions
    {
        #region Methods

        #endregion
    }
}
