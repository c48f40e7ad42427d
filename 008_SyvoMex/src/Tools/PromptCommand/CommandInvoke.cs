using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace SyvoMex.Tools.PromptCommand
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// Used to execute commands in the command prompt
    /// </summary>
    public class CommandInvoke
    {
        //------------------------------------------------------------------------------
        /// <summary>
        /// Conbination string for the prompt cmd
        /// </summary>
        public static readonly string SEP = ";";

        //------------------------------------------------------------------------------
        /// <summary>
        /// Execute a promptcommand to receive all the data in a standard way
        /// </summary>
        /// <param name="command">command to execute</param>
        /// <param name="callback">callback receiving the accumulated output and error data</param>
        /// <returns>the standard output and the error output</returns>
        public static Tuple<string, string> executePromptCommand(string command, MessageReceivedCallbackHandler callback = null)
        {
            // Lines are joined with SEP, so every read adds a ";", including a read that returns
            // nothing.
            string FullOutputStandard = string.Empty;
            string FullOutputError = string.Empty;
            using (Process proc = new Process())
            {
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                // Runs through cmd.exe, so this overload works only where cmd.exe can be started.
                proc.StartInfo.FileName = "cmd.exe";
                // /c makes cmd.exe exit once the command finishes.
                proc.StartInfo.Arguments = string.Format(@"/c {0}", command);
                proc.StartInfo.CreateNoWindow = true;
                if (proc.Start())
                {
                    // Standard error is drained on its own task while standard output is read
                    // here, so a command that fills one stream and writes nothing to the other
                    // cannot block both sides.
                    Task errorReader = Task.Run(() =>
                    {
                        string errorMessage;
                        while ((errorMessage = proc.StandardError.ReadLine()) != null)
                            lock (proc) FullOutputError += errorMessage + SEP;
                    });
                    do
                    {
                        // Reads one line per pass. ReadLine returns null at the end of the
                        // stream, which appends only the separator.
                        string standardMessage = proc.StandardOutput.ReadLine();

                        if (proc.StandardOutput != null)
                            FullOutputStandard += standardMessage + SEP;

                        // The callback receives the full accumulated text on each pass, not only
                        // the newest line.
                        if (callback != null)
                            lock (proc) callback(FullOutputStandard, FullOutputError);

                        Thread.Sleep(10);

                    } while (!proc.StandardOutput.EndOfStream);
                    errorReader.Wait();
                }
            }

            return new Tuple<string, string>(FullOutputStandard, FullOutputError);
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Execute an actual command with event handler
        /// </summary>
        /// <param name="command">command to execute</param>
        /// <param name="outputCallback">data output callback</param>
        /// <param name="errorCallback">Error data Callback</param>
        /// <returns></returns>
        public static Tuple<string, string> executePromptCommand(string command,
            DataReceivedEventHandler outputCallback = null, DataReceivedEventHandler errorCallback = null)
        {
            // These are never assigned in this overload, so output reaches the caller only through
            // the event handlers.
            string FullOutputStandard = string.Empty;
            string FullOutputError = string.Empty;
            using (Process proc = new Process())
            {
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.FileName = "cmd.exe";
                proc.StartInfo.Arguments = string.Format(@"/c {0}", command);
                proc.StartInfo.CreateNoWindow = true;

                // Handlers are attached before Start and the Begin…ReadLine calls so that no line
                // is raised before they are in place.
                if(outputCallback!=null)
                    proc.OutputDataReceived += outputCallback;

                if (errorCallback != null)
                    proc.ErrorDataReceived += errorCallback;

               
                proc.Start();
                proc.BeginOutputReadLine();
                proc.BeginErrorReadLine();
                // Blocks with no timeout until the process exits.
                proc.WaitForExit();
            }

            return new Tuple<string, string>(FullOutputStandard, FullOutputError);
        }

    }
}
