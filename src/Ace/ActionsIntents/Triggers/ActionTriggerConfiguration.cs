/*
 * An empty configuration class that declares no fields, properties or methods.
 */
namespace Ace.ActionsIntents.Triggers {
    public class ActionTriggerConfiguration {
    }
}
