/*
 * An empty class that declares no fields, properties or methods.
 */
namespace Ace.ActionsIntents.Triggers {
    public class ActionTrigger {
    }
}
