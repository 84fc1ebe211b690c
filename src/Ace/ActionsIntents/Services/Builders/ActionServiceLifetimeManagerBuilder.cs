/*
 * Fetches the factory from the container and wraps it, together with a configuration delegate, in
 * a new lifetime manager.
 */
namespace Ace.ActionsIntents.Services.Builders
{
    using System;
    using Ace.ActionsIntents.Factories;
    using Ace.Core.Configuration;
    using Ace.Core.Lifetime;

    /// <summary>
    /// Builds lifetime managers that build their services through the ActionServiceFactory
    /// registered in the container.
    /// </summary>
    public class ActionServiceLifetimeManagerBuilder
    {
        private readonly IServiceProvider _container;

        public ActionServiceLifetimeManagerBuilder(IServiceProvider container)
        {
            this._container = container;
        }

        public ServiceLifetimeManager BuildLifetimeManagerFromConfigurationDelegate(CreateConfigurationDelegate createConfiguration)
        {
            // Looked up by exact type; a container without that entry yields null, which the cast
            // passes through.
            ActionServiceFactory factory =
                (ActionServiceFactory) this._container.GetService(typeof(ActionServiceFactory));

            // The delegate is only stored here; the configuration is made when the manager starts.
            return new ServiceLifetimeManager(factory, createConfiguration);
        }
    }
}
