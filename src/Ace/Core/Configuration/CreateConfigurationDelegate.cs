/*
 * A parameterless factory for a service configuration, invoked by ServiceLifetimeManager on each
 * Start.
 */
using Ace.Core.Services;

namespace Ace.Core.Configuration {
    public delegate IServiceConfiguration CreateConfigurationDelegate();
}
