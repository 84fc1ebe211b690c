/*
 * Runs an action from its model. A context built from the action's registered configuration is
 * tracked by id, and any missing required resources are loaded. Once all of them are available,
 * the validators and required properties are checked, defaults are applied and an action service
 * is started in its own lifetime manager. The service receives the model through a notification
 * and reports back through OnActionEnd, which drops the tracking, disposes of the lifetime manager
 * and runs the model's callbacks. _actionStates (id to context) and _resourceActions (id to
 * resource) are the shared state: each path that ends a tracked action removes its id, and
 * PreStart removes its resource links before it starts.
 */
namespace Ace.ActionsIntents.Actions
{
    using System;
    using System.Collections.Generic;
    using ActionInternals;
    using Ace.ActionsIntents.Services.Builders;
    using Ace.ActionsIntents.Actions.Core;
    using Ace.ActionsIntents.Actions.Validators;
    using Ace.Core.Collections;
    using Ace.Core.Configuration;
    using Ace.Core.Extensions.Array;
    using Ace.Core.Notifications;
    using Ace.Logging;
    using Ace.ResourceLoading;
    using Ace.Core.Lifetime;
    using Ace.Core.Services;
    using ResourceStrings;

    /// <summary>
    /// Action Performer initiates actions, creates an action service as needed,
    /// loading any required resources before triggering the action.
    /// Also responsible for cleaning up actions once they have been completed.
    /// </summary>
    public class ActionPerformer
    :
        IActionPerformer
    {
        private readonly IServiceProvider _container;
        private readonly INotifier _notifier;
        private readonly ILogger _logger;
        private readonly IResourceLoader _resourceLoader;
        private readonly IActionConfigurationProxy _actionConfigurationProxy;
        private readonly IResourceAvailabilityProvider _resourceAvailabilityProvider;
        /// <summary>
        /// One lifetime manager per started action, registered under the action id and disposed of
        /// in OnActionEnd.
        /// </summary>
        private readonly LifetimeManagerDictionary _lifetimeManagers;
        /// <summary>
        /// Actions tracked by id from validation until they end or fail; resource and end callbacks
        /// for ids no longer here are ignored.
        /// </summary>
        private readonly Dictionary<string, ActionContext> _actionStates;
        /// <summary>
        /// Validators resolved from the container by alias, initialised once and reused across
        /// actions.
        /// </summary>
        private readonly Dictionary<string, IActionValidator> _actionValidators;
        /// <summary>
        /// Links action ids to the resources they wait for. It is queried by resource when a load
        /// finishes, and PreStart removes the links per action.
        /// </summary>
        private readonly ManyToManyDuplexMap _resourceActions;
        private readonly ActionContextFactory _actionContextFactory;
        /// <summary>
        /// Created once, so every service configuration gets the same delegate back to OnActionEnd.
        /// </summary>
        private readonly ActionEndDelegate _onActionEndDelegate;

        public ActionPerformer
        (
            IServiceProvider container,
            INotifier notifier,
            ILogger logger,
            IActionConfigurationProxy actionConfigurationProxy,
            IResourceLoader resourceLoader,
            IResourceAvailabilityProvider resourceAvailabilityProvider
        )
        {
            this._container = container;
            this._notifier = notifier;
            this._logger = logger;
            this._actionConfigurationProxy = actionConfigurationProxy;
            this._resourceLoader = resourceLoader;
            this._resourceAvailabilityProvider = resourceAvailabilityProvider;
            this._lifetimeManagers = new LifetimeManagerDictionary();
            this._actionStates = new Dictionary<string, ActionContext>();
            this._resourceActions = new ManyToManyDuplexMap();
            this._actionValidators = new Dictionary<string, IActionValidator>();
            this._actionContextFactory =
                new ActionContextFactory(actionConfigurationProxy, logger);
            this._onActionEndDelegate = this.OnActionEnd;
        }

        public void PerformAction(ActionModel actionModel)
        {
            // A null model is ignored without invoking any callback.
            if (actionModel == null)
            {
                return;
            }

            this.StartAction(actionModel);
        }

        private void StartAction(ActionModel actionModel)
        {
            ActionContext actionState =
                this._actionContextFactory.CreateContext(actionModel);

            // With a null context or no configuration for the action name, the action is marked
            // Errored and its error and completion callbacks run at once, before anything is
            // tracked.
            if (!this.ActionIsValid(actionState))
            {
                ((IActionModelWithState) actionModel).ExecutionState = ActionExecutionStateEnum.Errored;
                this.TriggerActionComplete(actionModel);
                return;
            }

            // Tracked before loading so that resource callbacks can find the context by id.
            this._actionStates[actionState.GetId()] = actionState;

            // With no required resources, or all of them available, the service starts
            // synchronously inside PerformAction.
            if (this.AreAllResourcesAvailable(actionState))
            {
                this.ConfigureAndStartActionService(actionState);
                return;
            }

            this.LoadOutstandingResources(actionState);
        }

        private bool ActionIsValid(ActionContext actionState)
        {
            return actionState != null && actionState.GetConfiguration() != null;
        }

        private bool HasValidActionProperties(ActionContext actionState)
        {
            // Example: RequiredProperties is ["a", "b"], the model has a and DefaultProperties has
            // b, so the check passes. If b is in neither, a warning naming the action and b is
            // logged and false is returned at the first missing name.
            string[] requiredProperties = actionState.GetConfiguration().RequiredProperties;
            for (int index = 0, jlen = requiredProperties.GetLength(); index < jlen; index++)
            {
                string requiredProperty = requiredProperties[index];
                if (!actionState.GetModel().HasProperty(requiredProperty) &&
                    !this.HasDefaultPropertyNamed(actionState, requiredProperty))
                {
                    this._logger.Warn
                    (
                        StringTable.GetResourceString30(),
                        StringTable.GetResourceString07(),
                        actionState.GetModel().Name,
                        requiredProperty
                    );

                    return false;
                }
            }

            return true;
        }

        private bool HasDefaultPropertyNamed(ActionContext actionState, string propertyName)
        {
            // A null DefaultProperties counts as having no defaults.
            return
                actionState.GetConfiguration().DefaultProperties != null &&
                actionState.GetConfiguration().DefaultProperties.ContainsKey(propertyName);
        }

        private bool ActionIsEnvironmentValid(ActionContext actionState)
        {
            // Validators run in order and the check stops at the first one that is missing or
            // rejects the model; that validator is logged by name.
            string[] validators = actionState.GetConfiguration().Validators;
            for (int index = 0, jlen = validators.GetLength(); index < jlen; index++)
            {
                string validatorName = validators[index];

                if (!this.ValidatorExistsAndIsValidFor(validatorName, actionState.GetModel()))
                {
                    this._logger.Warn
                    (
                        StringTable.GetResourceString31(),
                        StringTable.GetResourceString07(),
                        validatorName,
                        actionState.GetModel().Name
                    );

                    return false;
                }
            }

            return true;
        }

        private bool ValidatorExistsAndIsValidFor(string validatorName, ActionModel actionModel)
        {
            IActionValidator validator = this.ResolveActionValidatorByName(validatorName);
            // A validator that cannot be resolved counts as failing, so an unknown alias blocks
            // the action.
            return validator != null && validator.IsValid(actionModel);
        }

        private IActionValidator ResolveActionValidatorByName(string validatorName)
        {
            if (string.IsNullOrEmpty(validatorName))
            {
                return null;
            }

            // Cache hit: Initialise is not called again.
            if (this._actionValidators.ContainsKey(validatorName))
            {
                return this._actionValidators[validatorName];
            }

            IActionValidator validator =
                (IActionValidator) this._container.GetAliasedService(validatorName);

            // Unresolved names are not cached, so they are looked up again for every later action.
            if (validator == null)
            {
                return null;
            }

            validator.Initialise();
            this._actionValidators[validatorName] = validator;

            return validator;
        }

        private void ConfigureAndStartActionService(ActionContext actionState)
        {
            ActionModel actionModel = actionState.GetModel();
            // Checked only once resources are available, so an action that waited for loading can
            // still fail here. The property check is skipped when a validator already failed, and
            // on failure the id is dropped before the callbacks run.
            if (!this.ActionIsEnvironmentValid(actionState) || !this.HasValidActionProperties(actionState))
            {
                this._actionStates.Remove(actionState.GetId());
                ((IActionModelWithState) actionModel).ExecutionState = ActionExecutionStateEnum.Errored;
                this.TriggerActionComplete(actionModel);
                return;
            }

            // Defaults are applied only after validation, which is why HasValidActionProperties
            // also accepts names found in DefaultProperties.
            ActionContextFactory.ApplyDefaultProperties(actionState);

            // PreStart must run first: it unlinks the action from its resources, so later load
            // callbacks for those resources no longer reach it.
            this.PreStart(actionState);
            this.PostStart(actionState);
        }

        private void PreStart(ActionContext actionState)
        {
            string[] requiredResources = actionState.GetRequiredResources();
            for (int index = 0, jlen = requiredResources.GetLength(); index < jlen; index++)
            {
                this._resourceActions.Remove(actionState.GetId(), requiredResources[index]);
            }
        }

        /// <summary>
        /// When a resource fails to load, the waiting actions are detached, no longer tracked and
        /// end as errored, so their error and completion callbacks run. An id whose action has
        /// already ended is skipped.
        /// </summary>
        private void ClearActionsWaitingForResource(string resourceName)
        {
            List<object> actionIds = this._resourceActions.GetIndicesForValue(resourceName);
            for (int index = 0, jlen = actionIds.Count; index < jlen; index++)
            {
                ActionContext actionState = this.GetActionContext((string) actionIds[index]);
                if (actionState == null)
                {
                    continue;
                }

                // Unlinking first keeps this action from being found again when another of its
                // resources loads or fails.
                this.PreStart(actionState);
                this._actionStates.Remove(actionState.GetId());
                ((IActionModelWithState) actionState.GetModel()).ExecutionState = ActionExecutionStateEnum.Errored;
                this.TriggerActionComplete(actionState.GetModel());
            }
        }

        private void StartActionsWaitingForResource(string resourceName)
        {
            List<object> actionIds = this._resourceActions.GetIndicesForValue(resourceName);
            for (int index = 0, jlen = actionIds.Count; index < jlen; index++)
            {
                ActionContext actionState = this.GetActionContext((string) actionIds[index]);
                // An id that has already ended gives a null context, which
                // AreAllResourcesAvailable rejects. Example: an action needs r1 and r2, r1 loads
                // first and r2 is still unavailable, so nothing starts and the action stays
                // linked; when r2 loads the check passes and it starts.
                if (this.AreAllResourcesAvailable(actionState))
                {
                    this.ConfigureAndStartActionService(actionState);
                }
            }
        }

        private ActionContext GetActionContext(string actionId)
        {
            if (!this._actionStates.ContainsKey(actionId))
            {
                return null;
            }

            return this._actionStates[actionId];
        }

        private void OnResourcesLoaded(string resourceName)
        {
            // Returns early when no action is linked to the resource any more, for example because
            // every waiting action already started or failed.
            if (!this.IsWaitingForResources(resourceName))
            {
                return;
            }

            this.StartActionsWaitingForResource(resourceName);
        }

        private void OnResourceLoadFailed(string resourceName)
        {
            if (!this.IsWaitingForResources(resourceName))
            {
                return;
            }

            this.ClearActionsWaitingForResource(resourceName);
        }

        private void OnActionEnd(string actionId)
        {
            // An unknown id, such as one for an action that already ended, is only logged at debug
            // level, and no callbacks run.
            if (!this._actionStates.ContainsKey(actionId))
            {
                this._logger.Debug(StringTable.GetResourceString34(), StringTable.GetResourceString07(), actionId);
                return;
            }

            // The model is read before the id is removed, because the lookup goes through
            // _actionStates.
            ActionModel model = this.GetActionServiceModelForActionId(actionId);
            this._actionStates.Remove(actionId);
            // The service's lifetime manager is disposed of before the model's callbacks run.
            this._lifetimeManagers.DisposeOf(actionId);
            this.TriggerActionComplete(model);
        }

        private void TriggerActionComplete(ActionModel model)
        {
            ActionExecutionStateEnum executionState = ((IActionModelWithState) model).ExecutionState;

            // Errored and Failed route to ErrorAction; every other state, including Completed,
            // routes to SuccessAction, and CompletionAction runs afterwards in both cases.
            // Example: a service that calls Error leaves Errored, so ErrorAction then
            // CompletionAction run.
            if (executionState == ActionExecutionStateEnum.Errored ||
                executionState == ActionExecutionStateEnum.Failed)
            {
                this._logger.Warn
                (
                    StringTable.GetResourceString35(),
                    StringTable.GetResourceString07(),
                    model.Name
                );

                StaticInvoke(model.ErrorAction,model);

            }
            else
            {
                this._logger.Debug
                (
                    StringTable.GetResourceString36(),
                    StringTable.GetResourceString07(),
                    model.Name
                );

                StaticInvoke(model.SuccessAction, model);
            }

            StaticInvoke(model.CompletionAction, model);
        }

        private ActionModel GetActionServiceModelForActionId(string actionId)
        {
            if (!this._actionStates.ContainsKey(actionId))
            {
                return null;
            }

            return this._actionStates[actionId].GetModel();
        }

        private bool AreAllResourcesAvailable(ActionContext actionState)
        {
            // A context that is no longer tracked arrives here as null and never counts as ready.
            if (actionState == null)
            {
                return false;
            }

            string[] requiredResources = actionState.GetRequiredResources();
            // An empty resource list counts as all available.
            for (int i = 0, len = requiredResources.GetLength(); i < len; i++)
            {
                if (!this._resourceAvailabilityProvider.IsAvailableById(requiredResources[i]))
                {
                    return false;
                }
            }

            return true;
        }

        private bool IsWaitingForResources(string resourceName)
        {
            return this._resourceActions.HasIndices(resourceName);
        }

        private void LoadOutstandingResources(ActionContext actionState)
        {
            string[] requiredResources = actionState.GetRequiredResources();
            // Every required resource is requested, including ones already available, and each
            // gets its own link and callbacks.
            for (int index = 0, jlen = requiredResources.Length; index < jlen; index++)
            {
                this.LoadOutstandingResourceNamed(actionState.GetId(), requiredResources[index]);
            }
        }

        private void LoadOutstandingResourceNamed(string actionId, string resourceName)
        {
            // The link is added before LoadResource so that a loader calling back synchronously
            // still finds the action waiting.
            this._resourceActions.Add(actionId, resourceName);

            Action onSuccess =
                () => this.OnResourcesLoaded(resourceName);

            Action onFailure =
                () => this.OnResourceLoadFailed(resourceName);

            this._resourceLoader.LoadResource(resourceName, onSuccess, onFailure);
        }

        private static void StaticInvoke(ActionCompletionDelegate actionDelegate, ActionModel model)
        {
            if (actionDelegate == null)
            {
                return;
            }

            actionDelegate(model);
        }

        private ServiceLifetimeManager RegisterLifetimeManager(ActionContext actionState)
        {
            ServiceLifetimeManager actionManager = this.BuildLifetimeManager(actionState);
            this._lifetimeManagers.Register(actionState.GetId(), actionManager);

            return actionManager;
        }

        private ServiceLifetimeManager BuildLifetimeManager(ActionContext actionState)
        {
            // A new builder is used per action; the configuration delegate passes the action id,
            // the shared end delegate and the action's configuration to the service configuration.
            ActionServiceLifetimeManagerBuilder builder = new ActionServiceLifetimeManagerBuilder(this._container);
            return builder.BuildLifetimeManagerFromConfigurationDelegate(this.CreateConfigurationDelegate(actionState));
        }

        private CreateConfigurationDelegate CreateConfigurationDelegate(ActionContext actionState)
        {
            return () => new ActionServiceConfiguration
            (
                actionState.GetId(),
                this._onActionEndDelegate,
                actionState.GetConfiguration()
            );
        }

        private void PostStart(ActionContext actionState)
        {
            // IsFinished is set before the service starts, so a second call for the same context
            // only logs and returns instead of starting a second service.
            if (actionState.IsFinished())
            {
                this._logger.Info(StringTable.GetResourceString32(), StringTable.GetResourceString07(), actionState.GetModel().Name);
                return;
            }

            actionState.SetIsFinished(true);
            ServiceLifetimeManager actionManager =
                this.RegisterLifetimeManager(actionState);

            // The manager is started before it is notified with the model; the notification key is
            // the one AbstractActionService maps to its StartAction.
            actionManager.Start();
            this._logger.Debug(StringTable.GetResourceString33(), StringTable.GetResourceString07(), actionState.GetModel().Name);
            actionManager.Notify(StringTable.GetResourceString25(), actionState.GetModel());
        }
    }
}
