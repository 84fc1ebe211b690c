/*
 * Exercises the action performer through the shared Harness. Each test registers configurations
 * and performs actions by name with a script that plays the service's part. It then checks the
 * ordered callback log in harness.Calls, whose entries read "outcome:name" with every ending
 * followed by "complete:name", and the model's final execution state. Calls keeps growing across
 * Perform calls, so tests clear it before each run they check on its own.
 */
namespace Ace.ActionsIntents.Tests
{
    using System.Collections.Generic;
    using Ace.ActionsIntents.Actions;
    using Xunit;

    public class ActionPerformerTests
    {
        [Fact]
        public void ConfiguredActionRunsInItsServiceAndEndsByItsOutcome()
        {
            Harness harness = new Harness(Harness.Config("save"));
            // Starts at Pending so the assertion below passes only if the script really ran and
            // read the state.
            ActionExecutionStateEnum stateAtStart = ActionExecutionStateEnum.Pending;

            ActionModel saved = harness.Perform("save", service =>
            {
                stateAtStart = Harness.StateOf(service.Model);
                service.CallSuccess();
                // A second end of the same run is only logged: the callbacks run once.
                service.CallSuccess();
            });

            // The model is already Running by the time the service's script starts.
            Assert.Equal(ActionExecutionStateEnum.Running, stateAtStart);
            Assert.Equal(new[] { "success:save", "complete:save" }, harness.Calls);
            Assert.Equal(ActionExecutionStateEnum.Completed, Harness.StateOf(saved));

            // Clearing the log lets the error run be compared on its own, without the entries of
            // the success run.
            harness.Calls.Clear();
            // The same configuration runs again as a new model, and this time the service ends in
            // error.
            ActionModel failed = harness.Perform("save", service => service.CallError());

            Assert.Equal(new[] { "error:save", "complete:save" }, harness.Calls);
            Assert.Equal(ActionExecutionStateEnum.Errored, Harness.StateOf(failed));
        }

        [Fact]
        public void ActionIsRefusedBeforeAnyServiceStarts()
        {
            ActionConfiguration needsName = Harness.Config("needsName");
            needsName.RequiredProperties = new[] { "name" };
            ActionConfiguration validated = Harness.Config("validated");
            // The test relies on this validator refusing a model whose properties carry "invalid"
            // set to true and accepting one without that key.
            validated.Validators = new[] { nameof(PropertyValidator) };
            ActionConfiguration unresolvable = Harness.Config("unresolvable");
            unresolvable.Validators = new[] { "NoSuchValidator" };
            Harness harness = new Harness(needsName, validated, unresolvable);

            // Each case takes a different refusal path: no configuration by that name, a required
            // property missing, a validator refusing, and a validator name that resolves to
            // nothing.
            var refusals = new[]
            {
                ("unknown", new Dictionary<string, object>()),
                ("needsName", new Dictionary<string, object>()),
                ("validated", new Dictionary<string, object> { { "invalid", true } }),
                ("unresolvable", new Dictionary<string, object>()),
            };

            foreach ((string name, Dictionary<string, object> properties) in refusals)
            {
                harness.Calls.Clear();
                bool started = false;
                // started stays false only if the script never ran, which shows the refusal comes
                // before any service starts.
                ActionModel model = harness.Perform(name, service => started = true, properties);

                Assert.False(started, name);
                Assert.Equal(new[] { "error:" + name, "complete:" + name }, harness.Calls);
                Assert.Equal(ActionExecutionStateEnum.Errored, Harness.StateOf(model));
            }

            harness.Calls.Clear();
            // The same configuration without the "invalid" key succeeds, so the refusal above came
            // from that property and not from the validator alone.
            harness.Perform("validated", null);
            Assert.Equal(new[] { "success:validated", "complete:validated" }, harness.Calls);
        }

        [Fact]
        public void DefaultsSatisfyRequiredPropertiesAndFillOnlyAbsentKeys()
        {
            ActionConfiguration configuration = Harness.Config("greet");
            configuration.RequiredProperties = new[] { "name" };
            configuration.DefaultProperties = new Dictionary<string, object> { { "name", "world" }, { "tone", "warm" } };
            Harness harness = new Harness(configuration);

            // With no properties given, both defaults are filled in, and the "name" default counts
            // for the required property.
            ActionModel byDefault = harness.Perform("greet", null);
            // The caller's "tone" is kept over the default "warm", because defaults fill only keys
            // that are absent.
            ActionModel given = harness.Perform("greet", null, new Dictionary<string, object> { { "tone", "cold" } });

            Assert.Equal(ActionExecutionStateEnum.Completed, Harness.StateOf(byDefault));
            Assert.Equal("world", byDefault.GetProperty("name"));
            Assert.Equal("warm", byDefault.GetProperty("tone"));
            Assert.Equal("cold", given.GetProperty("tone"));
        }

        [Fact]
        public void ActionWaitsForEveryRequiredResourceAndStartsWhenTheLastLoads()
        {
            ActionConfiguration configuration = Harness.Config("play");
            configuration.RequiredResources = new[] { "music", "art" };
            ActionConfiguration caption = Harness.Config("caption");
            caption.RequiredResources = new[] { "font" };
            caption.RequiredProperties = new[] { "text" };
            ActionConfiguration show = Harness.Config("show");
            show.RequiredResources = new[] { "font", "ink" };
            Harness harness = new Harness(configuration, caption, show);

            // A null script ends in success once the service starts, as the validated run shows,
            // so an empty log here means the action is still waiting.
            harness.Perform("play", null);
            harness.Resources.Finish("music", true);
            // Only one of the two resources has loaded, so nothing has started yet.
            Assert.Empty(harness.Calls);

            harness.Resources.Finish("art", true);
            Assert.Equal(new[] { "success:play", "complete:play" }, harness.Calls);

            // A failed load ends the actions waiting for it in error, beside one that ended already,
            // and a later load doesn't start them.
            harness.Calls.Clear();
            // caption lacks its required "text", so it ends in error and not by running, and its
            // entries come first in the log.
            harness.Perform("caption", null);
            harness.Resources.Finish("font", true);
            ActionModel shown = harness.Perform("show", null);
            // The failed load of "font" ends show, which is still waiting on it, in error.
            harness.Resources.Finish("font", false);
            // The later load of "ink" adds nothing to the log, because show has already ended.
            harness.Resources.Finish("ink", true);
            Assert.Equal(new[] { "error:caption", "complete:caption", "error:show", "complete:show" }, harness.Calls);
            Assert.Equal(ActionExecutionStateEnum.Errored, Harness.StateOf(shown));
        }
    }
}
