/*
 * Intent performer double that performs nothing and keeps every intent it receives in Received, in
 * arrival order, duplicates included.
 */
namespace Ace.ActionsIntents.Tests
{
    using System.Collections.Generic;
    using Ace.ActionsIntents.Intents;

    public class RecordingIntentPerformer : IIntentPerformer
    {
        public readonly List<IIntentModel> Received = new List<IIntentModel>();

        public void PerformIntent(IIntentModel intentModel)
        {
            this.Received.Add(intentModel);
        }
    }
}
