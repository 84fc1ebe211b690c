namespace Ace.Core.Services {
    public interface IServiceConfiguration {
        /// <summary>
        /// The alias, a type name, under which the service's type is registered.
        /// </summary>
        string ServiceType { get; }
    }
}
