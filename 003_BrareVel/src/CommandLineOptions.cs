/*
 * Defines an empty options class that Program hands to the command-line parser.
 */
using CommandLine;

namespace BrareVel {

    public class CommandLineOptions {

    }
}
