/*
 * Base for services that carry out one action. ActionPerformer notifies the service's lifetime
 * manager with the action model, and the mapped StartAction stores it as CurrentAction, marks it
 * Running, logs it and calls the subclass's Start. The subclass then ends the action by calling
 * Success or Error, which set the model's final state and invoke the configuration's end callback
 * so the performer can dispose of the service and run the model's callbacks. Dependencies are
 * either injected through the IActionServiceBuildContract setters by ActionServiceFactory or
 * resolved lazily from Container on first use. The remaining protected helpers read and write the
 * current action's properties or launch further actions and intents.
 */
namespace Ace.ActionsIntents.Actions
{
#pragma warning disable CS0618
    using System;
    using Ace.Core.Context;
    using Ace.ActionsIntents.Intents;
    using Ace.Logging;
    using Ace.Core.Notifications;
    using Ace.Core.Services;
    using ResourceStrings;

    /// <summary>
    /// Service that performs some action based on a given action name
    /// </summary>
    public abstract class AbstractActionService : BaseService, IActionServiceBuildContract
    {
        /// <summary>
        /// Backing fields for the lazily resolved dependencies; the build-contract setters at the
        /// end of the class fill them first, so each getter only falls back to the container when
        /// nothing was injected.
        /// </summary>
        private IIntentPerformer _intentPerformer;
        private IActionPerformer _actionPerformer;
        private ILogger _logger;
        /// <summary>
        /// _properties is rebuilt from the model's properties each time a non-null CurrentAction is
        /// assigned; assigning null leaves the previous manager in place.
        /// </summary>
        private ActionModel _currentAction;
        private ActionPropertiesManager _properties;
        private IContextProvider _contextProvider;
        /// <summary>
        /// Cached on the first read of Context and never recomputed, so a later CurrentAction
        /// naming a different context still gets the first one.
        /// </summary>
        private IWritableContext _context;

        [Obsolete("Please migrate to use IActionPerformer")]
        protected IActionPerformer ActionPerformer
        {
            get
            {
                if (this._actionPerformer == null)
                {
                    this._actionPerformer =
                        (IActionPerformer) this.Container.GetService(typeof(IActionPerformer));
                }

                return this._actionPerformer;
            }
        }

        private IIntentPerformer IntentPerformer
        {
            get
            {
                if (this._intentPerformer == null)
                {
                    this._intentPerformer =
                        (IIntentPerformer) this.Container.GetService(typeof(IIntentPerformer));
                }

                return this._intentPerformer;
            }
        }

        protected ILogger Logger
        {
            get
            {
                if (this._logger == null)
                {
                    this._logger =
                        (ILogger) this.Container.GetService(typeof(ILogger));
                }

                return this._logger;
            }
        }

        private IContextProvider ContextProvider
        {
            get
            {
                if (this._contextProvider == null)
                {
                    this._contextProvider = (IContextProvider)
                        this.Container.GetService(typeof(IContextProvider));
                }

                return this._contextProvider;
            }
        }

        /// <summary>
        /// Must not be read before an action has started: DetermineContext reads ContextName, which
        /// reads _properties, and that is only set when CurrentAction is assigned.
        /// </summary>
        protected IWritableContext Context
        {
            get
            {
                if (this._context == null)
                {
                    this._context = this.DetermineContext();
                }

                return this._context;
            }
        }

        protected ActionModel CurrentAction
        {
            get
            {
                return this._currentAction;
            }
            set
            {
                this._currentAction = value;

                if (this._currentAction == null)
                {
                    return;
                }

                this._properties = new ActionPropertiesManager(this._currentAction.Properties);
            }
        }

        protected ActionPropertiesManager Properties
        {
            get
            {
                return this._properties;
            }
        }

        #region Configuration based methods

        private IActionServiceConfiguration Configuration
        {
            get
            {
                return (IActionServiceConfiguration) this.ServiceConfiguration;
            }
        }

        private string ContextName
        {
            get
            {
                // The context name comes from the current action's properties, read through the
                // manager built in the CurrentAction setter, so it can differ per action.
                return this._properties.GetString(StringTable.GetResourceString24());
            }
        }

        #endregion

        protected AbstractActionService()
        :   base(null, null)
        {
        }

        protected abstract void Start();

        protected override void SetNotificationMap()
        {
            base.SetNotificationMap();
            // Binds the notification key that ActionPerformer.PostStart sends with the action
            // model to StartAction; subclasses that override this must call base so this binding
            // survives.
            this.AddNotification(StringTable.GetResourceString25(), this.StartAction);
        }

        protected override void SetInteractionMap()
        {
            base.SetInteractionMap();
        }

        private void StartAction(INotification notification)
        {
            // The notification body must be an ActionModel, or the cast throws. Assigning
            // CurrentAction rebuilds Properties before Start runs, and Running is set before Start
            // so that a Start which ends synchronously still leaves Completed or Errored as the
            // final state.
            this.CurrentAction = (ActionModel) notification.Body;
            ((IActionModelWithState) this.CurrentAction).ExecutionState = ActionExecutionStateEnum.Running;

            this.Logger.Info
            (
                StringTable.GetResourceString26(),
                StringTable.GetResourceString07(),
                this.Configuration.ActionId,
                this.CurrentAction
            );

            this.Start();
        }

        [Obsolete("Please migrate to calling 'Success' or 'Error' depending on the result of the action")]
        protected virtual void End()
        {
            // End always counts as a success.
            this.Success();
        }

        protected virtual void Success()
        {
            ((IActionModelWithState) this.CurrentAction).ExecutionState = ActionExecutionStateEnum.Completed;
            // The state is written before the end callback because
            // ActionPerformer.TriggerActionComplete reads it to choose between the error and
            // success callbacks.
            this.NotifyActionEnd();
        }

        protected virtual void Error()
        {
            ((IActionModelWithState) this.CurrentAction).ExecutionState = ActionExecutionStateEnum.Errored;
            // Errored routes ActionPerformer's completion to the model's ErrorAction; its
            // CompletionAction runs in either case.
            this.NotifyActionEnd();
        }

        private void NotifyActionEnd()
        {
            // With no end callback configured, nothing is told that the action ended.
            if (this.Configuration.OnActionEnd == null)
            {
                return;
            }

            // ActionPerformer builds the configuration from the action id and its OnActionEnd
            // delegate, which looks the id up, disposes of this service's lifetime manager and
            // runs the model's callbacks.
            this.Configuration.OnActionEnd(this.Configuration.ActionId);
        }

        protected object GetActionProperty(string name)
        {
            // Returns null both for a missing name and for a stored null value; use
            // HasActionProperty to tell them apart.
            if (!this.CurrentAction.Properties.ContainsKey(name))
            {
                return null;
            }

            return this.CurrentAction.Properties[name];
        }

        protected bool HasActionProperty(string name)
        {
            // A null, empty or whitespace name yields false before reaching ContainsKey, which
            // would throw ArgumentNullException for null.
            return
                !String.IsNullOrWhiteSpace(name) &&
                this.CurrentAction.Properties.ContainsKey(name);
        }

        protected void SetActionProperty(string name, object value)
        {
            // Adds or overwrites the value in the current action's own dictionary, so actions and
            // intents launched afterwards from that dictionary see it.
            this.CurrentAction.Properties[name] = value;
        }

        protected void RemoveActionProperty(string name)
        {
            if (!this.CurrentAction.HasProperty(name))
            {
                return;
            }

            this.CurrentAction.Properties.Remove(name);
        }

        [Obsolete("Please Migrate to using an injected IActionPerformer, or use the new ActionPerformerExtensions.TriggerAction")]
        protected void TriggerAction(string actionName)
        {
            // No callbacks are attached, so the caller learns nothing of the outcome.
            this.PropagateActionWithDelegates
            (
                actionName,
                null,
                null,
                null
            );
        }

        [Obsolete("Please Migrate to using an injected IActionPerformer")]
        protected void TriggerActionWithCompletion(string actionName, ActionCompletionDelegate onCompletion)
        {
            this.PropagateActionWithDelegates
            (
                actionName,
                null,
                null,
                onCompletion
            );
        }

        [Obsolete("Please Migrate to using an injected IActionPerformer, or use the new ActionPerformerExtensions.TriggerActionWithCallbacks")]
        protected void PropagateActionWithDelegates
        (
            string actionName,
            ActionCompletionDelegate onSuccess,
            ActionCompletionDelegate onError,
            ActionCompletionDelegate onComplete
        )
        {
            // ActionModel keeps a non-null dictionary it is given, so the launched action and this
            // one share one properties dictionary and later writes by either are visible to both.
            ActionModel actionModel = new ActionModel(actionName, this.CurrentAction.Properties);
            actionModel.SuccessAction = onSuccess;
            actionModel.ErrorAction = onError;
            actionModel.CompletionAction = onComplete;

            // Goes through the ActionPerformer property, so the performer is resolved from the
            // container if none was injected.
            this.ActionPerformer.PerformAction(actionModel);
        }

        [Obsolete("Please Migrate to using an injected IActionPerformer and the helper extension ActionPerformerExtensions.TriggerTransition")]
        protected void TriggerTransition(string transitionName)
        {
            // The transition name is written into the current action's properties, which the
            // launched action shares, and it stays there after the call.
            this.CurrentAction.SetProperty(StringTable.GetResourceString13(), transitionName);
            this.TriggerAction(StringTable.GetResourceString14());
        }

        [Obsolete("Please Migrate to using an injected IActionPerformer and the helper extension ActionPerformerExtensions.TriggerTransitionWithCompletion")]
        protected void TriggerTransitionWithCompletion
        (
            string transitionName,
            ActionCompletionDelegate onSuccess,
            ActionCompletionDelegate onError
        )
        {
            this.CurrentAction.SetProperty(StringTable.GetResourceString13(), transitionName);
            this.PropagateActionWithDelegates
            (
                StringTable.GetResourceString14(),
                onSuccess,
                onError,
                null
            );
        }

        [Obsolete("Please migrate to use IIntentPerformer")]
        protected void TriggerIntent(string intentName)
        {
            this.PropagateIntentWithDelegates
            (
                intentName,
                null,
                null,
                null
            );
        }

        [Obsolete("Please migrate to use IIntentPerformer")]
        protected void PropagateIntentWithDelegates
        (
            string intentName,
            Action<IIntentModel> onSuccess,
            Action<IIntentModel> onError,
            Action<IIntentModel> onComplete
        )
        {
            // PrepareIntent returns null for a null or empty name; then nothing is performed and
            // no callback runs.
            IntentModel intentModel = this.PrepareIntent(intentName);
            if (intentModel == null)
            {
                return;
            }

            intentModel.SuccessAction = onSuccess;
            intentModel.ErrorAction = onError;
            intentModel.CompletionAction = onComplete;

            this.IntentPerformer.PerformIntent(intentModel);
        }

        protected IntentModel PrepareIntent(string intentName)
        {
            if (String.IsNullOrEmpty(intentName))
            {
                return null;
            }

            IntentModel intentModel =
                IntentModel.CreateIntentWithProperties(intentName,this.CurrentAction.Properties);

            // Besides the inherited properties, the intent gets its own name under a fixed key
            // and, when the current action has it, one further value copied across.
            intentModel.Properties[StringTable.GetResourceString21()] = intentName;
            if (this.CurrentAction.HasProperty(StringTable.GetResourceString27()))
            {
                intentModel.Properties[StringTable.GetResourceString27()] =
                    this.CurrentAction.GetProperty(StringTable.GetResourceString27());
            }

            return intentModel;
        }

        private IWritableContext DetermineContext()
        {
            // Order of choice: the context named in the action's properties if the provider has
            // it; otherwise the context under the key tested next when present; failing that, the
            // fallback key.
            if (!String.IsNullOrEmpty(this.ContextName) &&
                this.ContextProvider.Contains(this.ContextName))
            {
                return this.ContextProvider.GetContext(this.ContextName);
            }

            if (!this.ContextProvider
                    .Contains(StringTable.GetResourceString28()))
            {
                return this.ContextProvider.GetContext(
                    StringTable.GetResourceString29());
            }

            return this.ContextProvider.GetContext(StringTable.GetResourceString28());
        }

        /// <summary>
        /// Called by ActionServiceFactory.ConfigureService before the service runs, so these values
        /// take precedence over lazy container resolution.
        /// </summary>
        void IActionServiceBuildContract.SetActionPerformer(IActionPerformer value)
        {
            this._actionPerformer = value;
        }

        void IActionServiceBuildContract.SetIntentPerformer(IIntentPerformer value)
        {
            this._intentPerformer = value;
        }

        void IActionServiceBuildContract.SetLogger(ILogger value)
        {
            this._logger = value;
        }

        void IActionServiceBuildContract.SetContextProvider(IContextProvider value)
        {
            this._contextProvider = value;
        }
    }
#pragma warning restore CS0618
}
