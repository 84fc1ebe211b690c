/*
 * Holder whose intent performer can be read and replaced at runtime.
 */
namespace Ace.ActionsIntents.Intents {
    public interface IMutableIntentPerformer {
        IIntentPerformer IntentPerformer { get; set; }
    }
}
