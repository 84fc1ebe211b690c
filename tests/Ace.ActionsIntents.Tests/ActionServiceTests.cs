/*
 * Exercises what an action service can do during its run: trigger a child action with a completion
 * callback, trigger a transition, send an intent, and choose its current context. A transition is
 * performed as an action whose configuration name comes from the string table, and the test
 * supplies its behaviour as a script stored in the parent's properties under that name. Intents
 * reach harness.Intents through MutableIntents, and without an intent performer the attempt is
 * only logged as an error.
 */
namespace Ace.ActionsIntents.Tests
{
    using System;
    using System.Collections.Generic;
    using Ace.ActionsIntents.Actions;
    using Ace.ActionsIntents.Factories;
    using Ace.ActionsIntents.Intents;
    using Ace.Logging;
    using ResourceStrings;
    using Xunit;

    public class ActionServiceTests
    {
        [Fact]
        public void ServiceTriggersAChildActionAndATransition()
        {
            string transitionAction = StringTable.GetResourceString14();
            Harness harness = new Harness(Harness.Config("parent"), Harness.Config("child"), Harness.Config(transitionAction));
            Dictionary<string, object> properties = new Dictionary<string, object>();
            // The transition action's behaviour is given as a property keyed by its own name, and
            // the expected log shows that this script runs when the transition is triggered.
            properties[transitionAction] = (Action<ScriptedActionService>) (service =>
            {
                // The property named by GetResourceString13 holds the target passed to
                // CallTriggerTransition, as the expected "transition:next" entry shows.
                harness.Calls.Add("transition:" + service.Model.GetProperty(StringTable.GetResourceString13()));
                service.CallSuccess();
            });

            harness.Perform("parent", service =>
            {
                service.CallTriggerActionWithCompletion("child", harness.Record("child complete"));
                service.CallTriggerTransition("next");
                service.CallSuccess();
            }, properties);

            // The order shows that the child's completion and the transition both finish before
            // the parent's own success.
            Assert.Equal(
                new[] { "child complete:child", "transition:next", "success:parent", "complete:parent" },
                harness.Calls);

            // A factory that injects no logger or performer leaves the service to take them from
            // the container.
            harness.Calls.Clear();
            // The performer and logger go into the container, so a service built without injected
            // ones can still find them.
            harness.Register.RegisterService(typeof(IActionPerformer), harness.Performer);
            harness.Register.RegisterService(typeof(ILogger), harness.Logger);
            new ActionServiceFactory(harness.Register, harness.Register, null, null, null, harness.MutableIntents, harness.Contexts);
            harness.Perform("parent", service =>
            {
                service.CallTriggerActionWithCompletion("child", harness.Record("child complete"));
                service.CallSuccess();
            });

            Assert.Equal(new[] { "child complete:child", "success:parent", "complete:parent" }, harness.Calls);
        }

        [Fact]
        public void ServiceSendsAnIntentOnACopyOfItsPropertiesOrLogsItWithoutPerformer()
        {
            Harness harness = new Harness(Harness.Config("share"));

            ActionModel model = harness.Perform("share", service =>
            {
                service.CallTriggerIntent("open");
                service.CallSuccess();
            }, new Dictionary<string, object> { { "page", 3 } });

            // Exactly one intent has been sent so far.
            IIntentModel intent = Assert.Single(harness.Intents.Received);
            Assert.Equal("open", intent.Name);
            // The intent's properties carry its own name under the GetResourceString21 key, next
            // to the action's "page" value.
            Assert.Equal("open", intent.Properties[StringTable.GetResourceString21()]);
            Assert.Equal(3, intent.Properties["page"]);
            // The model lacks that key, so the intent was given a copy and the action's own
            // properties stay unchanged.
            Assert.False(model.HasProperty(StringTable.GetResourceString21()));

            // Without an intent performer, the next trigger can send nothing.
            harness.MutableIntents.IntentPerformer = null;
            harness.Perform("share", service =>
            {
                service.CallTriggerIntent("open");
                service.CallSuccess();
            });

            // Still the single intent from the first run.
            Assert.Single(harness.Intents.Received);
            // The failed send is logged once, with the GetResourceString22 text.
            Assert.Equal(new[] { StringTable.GetResourceString22() }, harness.Logger.Errors);
        }

        [Fact]
        public void ServiceContextIsTheNamedOneWhenItExistsElseTheFallbacksInOrder()
        {
            // The property under contextKey names the wanted context, and preferred and last are
            // the fallbacks, tried in that order.
            string contextKey = StringTable.GetResourceString24();
            string preferred = StringTable.GetResourceString28();
            string last = StringTable.GetResourceString29();
            Harness harness = new Harness(Harness.Config("show"));
            List<string> seen = new List<string>();
            Action<ScriptedActionService> script = service =>
            {
                seen.Add(((NamedContext) service.CurrentContext).Name);
                service.CallSuccess();
            };

            // "page" isn't known yet and neither is preferred, so the last fallback is used.
            harness.Perform("show", script, new Dictionary<string, object> { { contextKey, "page" } });
            harness.Contexts.Known.Add("page");
            // Once "page" is known, the named context is used directly.
            harness.Perform("show", script, new Dictionary<string, object> { { contextKey, "page" } });
            harness.Contexts.Known.Add(preferred);
            // "missing" is unknown, but preferred is now known, so it wins over last.
            harness.Perform("show", script, new Dictionary<string, object> { { contextKey, "missing" } });

            Assert.Equal(new[] { last, "page", preferred }, seen);
        }
    }
}
