/*
 * States an action model can report; Pending, value zero, is the default.
 */
namespace Ace.ActionsIntents.Actions {
    public enum ActionExecutionStateEnum {
        Pending = 0,
        Running = 1,
        Cancelled = 2,
        Errored = 3,
        Completed = 4,
        Failed = 5,
    }
}
