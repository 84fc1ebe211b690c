/*
 * Setters through which a factory gives a built service its container and configuration.
 */
using System;

namespace Ace.Core.Services {
    public interface IBaseServiceBuildContract {
        void SetContainer(IServiceProvider container);
        void SetServiceConfiguration(IServiceConfiguration configuration);
    }
}
