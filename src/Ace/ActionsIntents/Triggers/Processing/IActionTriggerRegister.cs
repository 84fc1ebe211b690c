/*
 * Accepts triggers, each registered under a trigger name.
 */
namespace Ace.ActionsIntents.Triggers.Processing {
    public interface IActionTriggerRegister {
        void Register(string triggerName, ActionTrigger trigger);
    }
}
