/*
 * An abstract base that keeps a service alias and a broker type string; subclasses supply
 * Parameters and ServiceName.
 */
namespace Ace.Core.Services
{
    public abstract class ServiceConfiguration : IServiceConfiguration
    {
        protected string serviceType;
        protected string brokerType;

        protected ServiceConfiguration(string serviceType, string brokerType)
        {
            this.serviceType = serviceType;
            this.brokerType = brokerType;
        }

        /// <summary>
        /// Returns the alias passed to the constructor, which ServiceFactory uses to build the
        /// service.
        /// </summary>
        public string ServiceType
        {
            get
            {
                return this.serviceType;
            }
        }

        protected abstract object[] Parameters { get; }

        protected abstract string ServiceName { get; }
    }
}
