/*
 * Prefixes SDK messages with "[lockstep]" and sends them to the Output delegate when one is set,
 * otherwise to the console. Every public method funnels into Write.
 */
using System;

namespace libLockstep
{
    /// <summary>
    /// Log sink of the SDK. Lines go to Output when it is set, else to the console.
    /// </summary>
    public class Logger
    {
        public Action<string> Output;

        public void LogInfo(string msg)
        {
            Write("[lockstep] " + msg, null);
        }

        public void LogError(string msg)
        {
            Write("[lockstep] Error: " + msg, null);
        }

        public void LogDebug(string msg)
        {
            Write("[lockstep] " + msg, null);
        }

        public void LogDebug(string msg, ConsoleColor color)
        {
            Write("[lockstep] " + msg, color);
        }

        private void Write(string line, ConsoleColor? color)
        {
            // Output is copied to a local so that the null check and the call use the same
            // delegate, even if another thread swaps Output in between.
            Action<string> output = Output;
            if (output != null)
            {
                output(line);
                return;
            }
            lock (this)
            {
                // Color is applied only when it is requested and the console is not redirected.
                // The lock keeps the set, write and reset steps of one line together across
                // threads.
                if (color.HasValue && !Console.IsOutputRedirected)
                {
                    Console.ForegroundColor = color.Value;
                    Console.WriteLine(line);
                    Console.ResetColor();
                }
                else
                {
                    Console.WriteLine(line);
                }
            }
        }
    }
}
