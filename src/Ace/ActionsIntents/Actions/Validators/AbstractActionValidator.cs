/*
 * Base validator that routes the interface's Initialise to an overridable, empty-by-default hook
 * and leaves IsValid to subclasses.
 */
namespace Ace.ActionsIntents.Actions.Validators {

    public abstract class AbstractActionValidator : IActionValidator {
        void IActionValidator.Initialise() {
            OnInitialise();
        }

        protected virtual void OnInitialise() { }

        public abstract bool IsValid(ActionModel actionModel);
    }

}
