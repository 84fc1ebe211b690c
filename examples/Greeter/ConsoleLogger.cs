/*
 * Every level method passes its level name to Write, which prints one line to standard error as
 * [level] category: message, followed by the extra arguments joined with commas.
 */
namespace Greeter
{
    using System;
    using Ace.Logging;

    /// <summary>
    /// The host's logger: writes each entry to standard error.
    /// </summary>
    public class ConsoleLogger : ILogger
    {
        public void Debug(string message, string category, params object[] args)
        {
            this.Write("debug", message, category, args);
        }

        public void Info(string message, string category, params object[] args)
        {
            this.Write("info", message, category, args);
        }

        public void Warn(string message, string category, params object[] args)
        {
            this.Write("warn", message, category, args);
        }

        public void Error(string message, string category, params object[] args)
        {
            this.Write("error", message, category, args);
        }

        private void Write(string level, string message, string category, object[] args)
        {
            // Example: Warn("low", "disk", 1, 2) prints "[warn] disk: low 1, 2"; with no extra
            // arguments the line ends in a space.
            Console.Error.WriteLine("[" + level + "] " + category + ": " + message + " " + string.Join(", ", args));
        }
    }
}
