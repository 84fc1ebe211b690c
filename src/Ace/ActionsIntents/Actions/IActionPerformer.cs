/*
 * Single-method contract for whatever carries out an action model.
 */
namespace Ace.ActionsIntents.Actions {

    public interface IActionPerformer {

        void PerformAction(ActionModel actionModel);

    }
}
