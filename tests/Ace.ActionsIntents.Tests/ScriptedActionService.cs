/*
 * Test action service whose behaviour each test supplies as a delegate. Start looks up a property
 * keyed by the current action's name and runs it with the service itself. The script can then
 * finish the action, trigger others, or read its model and context through the public wrappers.
 */
namespace Ace.ActionsIntents.Tests
{
#pragma warning disable CS0618
    using System;
    using Ace.ActionsIntents.Actions;
    using Ace.Core.Context;

    /// <summary>
    /// Runs the script stored in its action's properties under the action's name; with none, it
    /// succeeds. The public members hand the script the service's protected ones.
    /// </summary>
    public class ScriptedActionService : AbstractActionService
    {
        protected override void Start()
        {
            // The as cast turns null or a value of another type into null, and the action then
            // succeeds at once.
            Action<ScriptedActionService> script =
                this.GetActionProperty(this.CurrentAction.Name) as Action<ScriptedActionService>;

            if (script == null)
            {
                this.Success();
                return;
            }

            // Start calls neither Success nor Error here, leaving that to the script.
            script(this);
        }

        public ActionModel Model
        {
            get
            {
                return this.CurrentAction;
            }
        }

        public IWritableContext CurrentContext
        {
            get
            {
                return this.Context;
            }
        }

        public void CallSuccess()
        {
            this.Success();
        }

        public void CallError()
        {
            this.Error();
        }

        public void CallTriggerActionWithCompletion(string actionName, ActionCompletionDelegate onCompletion)
        {
            this.TriggerActionWithCompletion(actionName, onCompletion);
        }

        public void CallTriggerTransition(string transitionName)
        {
            this.TriggerTransition(transitionName);
        }

        public void CallTriggerIntent(string intentName)
        {
            this.TriggerIntent(intentName);
        }
    }
#pragma warning restore CS0618
}
