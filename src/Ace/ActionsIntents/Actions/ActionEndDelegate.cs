/*
 * Callback signature that receives only an action's id, used by OnActionEnd.
 */
namespace Ace.ActionsIntents.Actions {
    public delegate void ActionEndDelegate(string actionId);
}
