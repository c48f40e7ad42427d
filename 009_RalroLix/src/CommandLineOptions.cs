/*
 * Empty options type that the parser fills and the host registers as a singleton.
 */
namespace RalroLix
{
    public class CommandLineOptions
    {
        public CommandLineOptions()
        {
        }
    }
}
