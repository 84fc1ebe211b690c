/*
 * Builds the action system over test doubles and drives actions through it, recording each
 * completion callback in Calls as a "kind:name" string. The constructor registers the
 * configurations in the proxy and aliases the two test types by their class names. It builds the
 * performer with the same FakeResources as both loader and availability source. It then points the
 * mutable intent performer at the recording one before the factory is created.
 */
namespace Ace.ActionsIntents.Tests
{
    using System;
    using System.Collections.Generic;
    using Ace.ActionsIntents.Actions;
    using Ace.ActionsIntents.Factories;
    using Ace.ActionsIntents.Intents;
    using Ace.Core.Services.Register;

    /// <summary>
    /// Joins the library as its caller does: a register, the configuration proxy, the performer,
    /// a mutable intent performer and the service factory, over the test's doubles.
    /// </summary>
    public class Harness
    {
        public readonly ServiceRegister Register = new ServiceRegister();
        public readonly ActionConfigurationProxy Proxy = new ActionConfigurationProxy();
        public readonly RecordingLogger Logger = new RecordingLogger();
        public readonly FakeResources Resources = new FakeResources();
        public readonly FakeContexts Contexts = new FakeContexts();
        public readonly RecordingIntentPerformer Intents = new RecordingIntentPerformer();
        public readonly MutableIntentPerformer MutableIntents;
        public readonly ActionPerformer Performer;
        public readonly List<string> Calls = new List<string>();

        public Harness(params ActionConfiguration[] configurations)
        {
            this.Proxy.Register(configurations);
            this.Register.RegisterAlias(nameof(ScriptedActionService), typeof(ScriptedActionService));
            this.Register.RegisterAlias(nameof(PropertyValidator), typeof(PropertyValidator));
            this.Performer = new ActionPerformer(this.Register, null, this.Logger, this.Proxy, this.Resources, this.Resources);
            this.MutableIntents = new MutableIntentPerformer(this.Logger);
            this.MutableIntents.IntentPerformer = this.Intents;
            // The instance is discarded, so any effect it has comes from its constructor.
            new ActionServiceFactory(this.Register, this.Register, null, this.Logger, this.Performer, this.MutableIntents, this.Contexts);
        }

        public static ActionConfiguration Config(string name)
        {
            // Each configuration made here names ScriptedActionService, whose alias the
            // constructor registers under that same class-name string.
            return new ActionConfiguration { Name = name, Performer = nameof(ScriptedActionService) };
        }

        public ActionCompletionDelegate Record(string what)
        {
            // For example, Record("error") on an action named "a" adds "error:a".
            return model => this.Calls.Add(what + ":" + model.Name);
        }

        /// <summary>
        /// Performs the action with callbacks that record into Calls; the script, if any, runs in
        /// the action's service.
        /// </summary>
        public ActionModel Perform(string name, Action<ScriptedActionService> script, Dictionary<string, object> properties = null)
        {
            // A null dictionary becomes a fresh one, so a script can still be attached.
            properties = properties ?? new Dictionary<string, object>();
            if (script != null)
            {
                // Stored under the action's own name, the key ScriptedActionService.Start reads
                // the script from; an existing entry with that key is overwritten.
                properties[name] = script;
            }

            ActionModel model = new ActionModel(name, properties);
            model.SuccessAction = this.Record("success");
            model.ErrorAction = this.Record("error");
            model.CompletionAction = this.Record("complete");
            this.Performer.PerformAction(model);

            return model;
        }

        public static ActionExecutionStateEnum StateOf(ActionModel model)
        {
            return ((IActionModelWithState) model).ExecutionState;
        }
    }
}
