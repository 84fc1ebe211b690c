using System;

namespace Ace.ActionsIntents.Actions.Validators {
    /// <summary>
    /// Deriving from AbstractActionValidator gives an empty Initialise by default.
    /// </summary>
    public interface IActionValidator {

        void Initialise();

        /// <summary>
        /// Validate if the Action is ok to be used
        /// </summary>
        bool IsValid(ActionModel actionModel);
    }

}
