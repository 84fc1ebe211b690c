/*
 * Single-method contract for carrying out an intent model.
 */
namespace Ace.ActionsIntents.Intents {
    public interface IIntentPerformer {
        void PerformIntent(IIntentModel intentModel);
    }
}
