/*
 * Handler signature that receives a command's standard output and standard error text together.
 */
namespace SyvoMex.Tools.PromptCommand
{
    public delegate void MessageReceivedCallbackHandler(string stdout, string stderr);
}
