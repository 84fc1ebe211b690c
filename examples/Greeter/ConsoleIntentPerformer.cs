namespace Greeter
{
    using System;
    using Ace.ActionsIntents.Intents;

    /// <summary>
    /// The host's intent performer: prints the intent, then runs its success and completion
    /// callbacks.
    /// </summary>
    public class ConsoleIntentPerformer : IIntentPerformer
    {
        public void PerformIntent(IIntentModel intentModel)
        {
            Console.WriteLine("intent " + intentModel.Name);
            intentModel.SuccessAction?.Invoke(intentModel);
            intentModel.CompletionAction?.Invoke(intentModel);
        }
    }
}
