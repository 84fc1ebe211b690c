/*
 * Checks that the extension methods run a configured action's callbacks and a transition's
 * handler, and do nothing for a null performer or an empty action name.
 */
namespace Ace.ActionsIntents.Tests
{
    using System;
    using System.Collections.Generic;
    using Ace.ActionsIntents.Actions;
    using ResourceStrings;
    using Xunit;

    public class ActionPerformerExtensionsTests
    {
        [Fact]
        public void ExtensionsPerformActionsAndTransitionsOrNothingWithoutPerformerOrName()
        {
            string transitionAction = StringTable.GetResourceString14();
            Harness harness = new Harness(Harness.Config("save"), Harness.Config(transitionAction));
            Dictionary<string, object> properties = new Dictionary<string, object>();
            // The scripted service for the transition action runs this delegate, which records a
            // property value and then succeeds.
            properties[transitionAction] = (Action<ScriptedActionService>) (service =>
            {
                harness.Calls.Add("transition:" + service.Model.GetProperty(StringTable.GetResourceString13()));
                service.CallSuccess();
            });

            harness.Performer.TriggerActionWithCallbacks("save", null, harness.Record("success"), harness.Record("error"), harness.Record("complete"));
            harness.Performer.TriggerTransition("next", properties);
            ((IActionPerformer) null).TriggerActionWithCallbacks("save", null, harness.Record("success"), null, null);
            harness.Performer.TriggerActionWithCallbacks("", null, harness.Record("success"), null, null);

            // Exactly these three entries, in this order, show that the error callback never ran
            // and that the null-performer and empty-name calls recorded nothing.
            Assert.Equal(new[] { "success:save", "complete:save", "transition:next" }, harness.Calls);
        }
    }
}
