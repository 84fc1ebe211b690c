/*
 * Start calls the configuration delegate and has the factory build a service from the result.
 * Notify wraps a name and body in a Notification for that service, and Dispose drops the
 * reference.
 */
namespace Ace.Core.Lifetime
{
    using System;
    using Ace.Core.Configuration;
    using Ace.Core.Notifications;
    using Ace.Core.Services;

    /// <summary>
    /// Owns one service: builds it on Start, hands it notifications, and lets it go on Dispose.
    /// </summary>
    public class ServiceLifetimeManager : IDisposable
    {
        private readonly ServiceFactory _serviceFactory;
        private readonly CreateConfigurationDelegate _createConfiguration;
        private BaseService _service;

        public ServiceLifetimeManager(ServiceFactory serviceFactory, CreateConfigurationDelegate createConfiguration)
        {
            this._serviceFactory = serviceFactory;
            this._createConfiguration = createConfiguration;
        }

        public void Start()
        {
            // Each Start builds a fresh service and replaces any earlier one.
            this._service = this._serviceFactory.BuildService(this._createConfiguration());
        }

        public void Notify(string name, object body)
        {
            // Needs a prior Start with no Dispose since; otherwise the null service makes this
            // throw.
            this._service.HandleNotification(new Notification(name, body));
        }

        public void Dispose()
        {
            this._service = null;
        }
    }
}
