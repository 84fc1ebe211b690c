/*
 * Forwards intents to an inner IIntentPerformer that can be set or swapped after construction, so
 * callers can hold this object before the real performer exists.
 */
namespace Ace.ActionsIntents.Intents
{
    using Ace.Logging;
    using ResourceStrings;

    public class MutableIntentPerformer
    :
        IIntentPerformer,
        IMutableIntentPerformer
    {
        private readonly ILogger _logger;
        private IIntentPerformer _intentPerformer;

        public MutableIntentPerformer(ILogger logger)
        {
            this._logger = logger;
        }

        public IIntentPerformer IntentPerformer
        {
            get { return this._intentPerformer; }
            set { this._intentPerformer = value; }
        }

        void IIntentPerformer.PerformIntent(IIntentModel intentModel)
        {
            // With no inner performer, the intent is logged as an error and dropped without
            // running its callbacks; a fixed placeholder stands in for the name when the model is
            // null.
            if (this._intentPerformer == null)
            {
                this._logger.Error
                (
                    StringTable.GetResourceString22(),
                    StringTable.GetResourceString09(),
                    new object[] { intentModel != null ? intentModel.Name : StringTable.GetResourceString23() }
                );

                return;
            }

            this._intentPerformer.PerformIntent(intentModel);
        }
    }
}
