namespace Ace.Core.Services
{
    using System;
    using Ace.Core.Mediators;
    using Ace.Core.Notifications;
    using Ace.Core.Services.Register;

    /// <summary>
    /// Builds services by the alias of their configuration. Registers itself on the service register
    /// under its own type, so that lifetime managers can find it.
    /// </summary>
    public class ServiceFactory
    {
        private readonly IServiceProvider _container;

        public ServiceFactory
        (
            IServiceProvider container,
            IServiceRegister serviceRegister,
            INotificationHandlerRegistry notificationHandlerRegistry
        )
        {
            this._container = container;
            serviceRegister.RegisterService(this.GetType(), this);
        }

        public BaseService BuildService(IServiceConfiguration configuration)
        {
            BaseService service = (BaseService) this._container.GetAliasedService(configuration.ServiceType);
            this.ConfigureService(configuration, service);
            ((IMediatorBuildContract) service).BuildMaps();

            return service;
        }

        protected virtual void ConfigureService
        (
            IServiceConfiguration serviceConfiguration,
            IBaseServiceBuildContract service
        )
        {
            service.SetContainer(this._container);
            service.SetServiceConfiguration(serviceConfiguration);
        }
    }
}
