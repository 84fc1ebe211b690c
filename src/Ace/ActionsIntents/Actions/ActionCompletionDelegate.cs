/*
 * Callback signature for an action model's success, error and completion hooks.
 */
namespace Ace.ActionsIntents.Actions {
    public delegate void ActionCompletionDelegate(ActionModel actionModel);
}
