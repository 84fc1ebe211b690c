/*
 * Adapts an intent's success, error and completion callbacks, which take the intent model, to
 * ActionCompletionDelegate so they can be attached to an action. The wrapped delegates ignore the
 * action model they are called with and pass the captured intent instead.
 */
namespace ActionInternals
{
#pragma warning disable CS0618
    using System;
    using Ace.ActionsIntents.Actions;
    using Ace.ActionsIntents.Intents;

    internal class IntentCompletionBinder : IActionCompletionAccessors
    {
        private readonly IIntentModel _intentModel;
        private readonly ActionCompletionDelegate _successAction;
        private readonly ActionCompletionDelegate _errorAction;
        private readonly ActionCompletionDelegate _completionAction;

        public IntentCompletionBinder(IIntentModel intentModel)
        {
            this._intentModel = intentModel;
            // Wrapping happens once here, so later changes to the intent's callbacks are not seen;
            // intentModel must be non-null, because its callbacks are read immediately.
            this._successAction = this.WrapIntentAction(intentModel, intentModel.SuccessAction);
            this._errorAction = this.WrapIntentAction(intentModel, intentModel.ErrorAction);
            this._completionAction = this.WrapIntentAction(intentModel, intentModel.CompletionAction);
        }

        public ActionCompletionDelegate GetSuccessAction()
        {
            return this._successAction;
        }

        public ActionCompletionDelegate GetErrorAction()
        {
            return this._errorAction;
        }

        public ActionCompletionDelegate GetCompletionAction()
        {
            return this._completionAction;
        }

        private ActionCompletionDelegate WrapIntentAction
        (
            IIntentModel intentModel,
            Action<IIntentModel> intentAction
        )
        {
            if (intentAction == null)
            {
                // A missing callback stays null, so callers that null-check skip it.
                return null;
            }

            return (actionModel) =>
            {
                intentAction(intentModel);
            };
        }
    }
#pragma warning restore CS0618
}
