/*
 * Builds action services as the base ServiceFactory does. In ConfigureService it also injects the
 * logger, action performer, intent performer and context provider it was constructed with, so
 * every action service shares these instances instead of resolving its own.
 */
namespace Ace.ActionsIntents.Factories
{
    using System;
    using Ace.ActionsIntents.Actions;
    using Ace.Core.Context;
    using Ace.Core.Notifications;
    using Ace.Core.Services;
    using Ace.Core.Services.Register;
    using Ace.ActionsIntents.Intents;
    using Ace.Logging;

    public class ActionServiceFactory
    :
        ServiceFactory
    {
        private readonly ILogger _logger;
        private readonly IActionPerformer _actionPerformer;
        private readonly IIntentPerformer _intentPerformer;
        private readonly IContextProvider _contextProvider;

        public ActionServiceFactory
        (
            IServiceProvider container,
            IServiceRegister serviceRegister,
            INotificationHandlerRegistry notificationHandlerRegistry,
            ILogger logger,
            IActionPerformer actionPerformer,
            IIntentPerformer intentPerformer,
            IContextProvider contextProvider
        )
        :
            base
            (
                container,
                serviceRegister,
                notificationHandlerRegistry
            )
        {
            this._logger = logger;
            this._actionPerformer = actionPerformer;
            this._intentPerformer = intentPerformer;
            this._contextProvider = contextProvider;
        }

        protected override void ConfigureService
        (
            IServiceConfiguration serviceConfiguration,
            IBaseServiceBuildContract service
        )
        {
            // The base configuration runs first.
            base.ConfigureService(serviceConfiguration, service);

            // Every service this factory configures must implement IActionServiceBuildContract, or
            // the cast throws InvalidCastException.
            IActionServiceBuildContract actionService = (IActionServiceBuildContract)service;
            actionService.SetLogger(this._logger);
            actionService.SetActionPerformer(this._actionPerformer);
            actionService.SetIntentPerformer(this._intentPerformer);
            actionService.SetContextProvider(this._contextProvider);
        }
    }
}
