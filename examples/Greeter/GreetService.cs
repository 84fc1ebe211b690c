namespace Greeter
{
#pragma warning disable CS0618
    using System;
    using Ace.ActionsIntents.Actions;

    /// <summary>
    /// Writes a greeting into the "message" property, triggers the child action "refuse" and the
    /// intent "greeted", and succeeds.
    /// </summary>
    public class GreetService : AbstractActionService
    {
        protected override void Start()
        {
            this.SetActionProperty("message", this.Properties.GetString("greeting") + ", " + this.Properties.GetString("name") + "!");
            this.TriggerActionWithCompletion
            (
                "refuse",
                child => Console.WriteLine("child action " + child.Name + " ended " + ((IActionModelWithState) child).ExecutionState)
            );
            this.PropagateIntentWithDelegates
            (
                "greeted",
                intent => Console.WriteLine("intent success callback"),
                null,
                intent => Console.WriteLine("intent completion callback")
            );
            this.Success();
        }
    }
#pragma warning restore CS0618
}
