/*
 * Logger double that drops debug, info and warning messages and keeps only each error's message
 * text in Errors; category and format arguments are discarded, so recorded messages stay
 * unformatted.
 */
namespace Ace.ActionsIntents.Tests
{
    using System.Collections.Generic;
    using Ace.Logging;

    public class RecordingLogger : ILogger
    {
        public readonly List<string> Errors = new List<string>();

        public void Debug(string message, string category, params object[] args)
        {
        }

        public void Info(string message, string category, params object[] args)
        {
        }

        public void Warn(string message, string category, params object[] args)
        {
        }

        public void Error(string message, string category, params object[] args)
        {
            this.Errors.Add(message);
        }
    }
}
