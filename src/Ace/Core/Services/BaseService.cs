/*
 * Keeps a map from notification names to handlers, which subclasses fill by overriding
 * SetNotificationMap; BuildMaps calls that hook before SetInteractionMap.
 * ServiceFactory.BuildService first sets the container and configuration through the build
 * contract and only then calls BuildMaps, so both are in place while the maps are filled.
 * HandleNotification later runs whichever handler was mapped to the incoming name.
 */
namespace Ace.Core.Services
{
    using System;
    using System.Collections.Generic;
    using Ace.Core.Mediators;
    using Ace.Core.Notifications;

    /// <summary>
    /// A service that runs the handler it mapped to a notification's name when it is handed that
    /// notification.
    /// </summary>
    public abstract class BaseService : IBaseServiceBuildContract, IMediatorBuildContract
    {
        /// <summary>
        /// One handler per name; the dictionary's default comparer makes names case-sensitive.
        /// </summary>
        private readonly Dictionary<string, Action<INotification>> _notificationMap;
        private IServiceProvider _container;
        private IServiceConfiguration _serviceConfiguration;

        protected BaseService(IServiceProvider container, IServiceConfiguration configuration)
        {
            this._notificationMap = new Dictionary<string, Action<INotification>>();
            this._container = container;
            this._serviceConfiguration = configuration;
        }

        protected IServiceProvider Container
        {
            get
            {
                return this._container;
            }
        }

        protected IServiceConfiguration ServiceConfiguration
        {
            get
            {
                return this._serviceConfiguration;
            }
        }

        protected virtual void SetNotificationMap()
        {
        }

        protected virtual void SetInteractionMap()
        {
        }

        protected void AddNotification(string name, Action<INotification> handler)
        {
            // Adding a name a second time replaces its handler.
            this._notificationMap[name] = handler;
        }

        /// <summary>
        /// A notification whose name has no handler is ignored.
        /// </summary>
        public void HandleNotification(INotification notification)
        {
            Action<INotification> handler;
            if (this._notificationMap.TryGetValue(notification.Name, out handler))
            {
                handler(notification);
            }
        }

        /// <summary>
        /// Explicit implementations, reachable only through the interfaces as ServiceFactory uses
        /// them; they replace the values given to the constructor.
        /// </summary>
        void IBaseServiceBuildContract.SetContainer(IServiceProvider container)
        {
            this._container = container;
        }

        void IBaseServiceBuildContract.SetServiceConfiguration(IServiceConfiguration configuration)
        {
            this._serviceConfiguration = configuration;
        }

        void IMediatorBuildContract.BuildMaps()
        {
            // Both maps stay empty unless a subclass overrides these hooks.
            this.SetNotificationMap();
            this.SetInteractionMap();
        }
    }
}
