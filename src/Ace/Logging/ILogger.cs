/*
 * Four severity levels, each taking a message, a category and extra arguments, as ConsoleLogger
 * shows.
 */
namespace Ace.Logging {
    public interface ILogger {
        void Debug(string message, string category, params object[] args);
        void Info(string message, string category, params object[] args);
        void Warn(string message, string category, params object[] args);
        void Error(string message, string category, params object[] args);
    }
}
