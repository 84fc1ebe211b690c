/*
 * Contract for an object that runs a named trigger method on a notification and can compare itself
 * with another executor.
 */
using System.Runtime.CompilerServices;
using Ace.Core.Notifications;

namespace Ace.ActionsIntents.Triggers {
    public interface ITriggerExecutor {
        string TriggerMethodName { get; }
        [ScriptName(PreserveCase = true)]
        void Execute(INotification notification);

        bool Equals(ITriggerExecutor triggerExecutor);
    }
}
