/*
 * Getters for the success, error and completion callbacks of an action.
 */
using Ace.ActionsIntents.Actions;

namespace ActionInternals {
    internal interface IActionCompletionAccessors {
        ActionCompletionDelegate GetSuccessAction();
        ActionCompletionDelegate GetErrorAction();
        ActionCompletionDelegate GetCompletionAction();
    }
}
