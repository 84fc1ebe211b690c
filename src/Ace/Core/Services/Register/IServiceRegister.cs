/*
 * Registers service instances by type and service types by alias name.
 */
using System;

namespace Ace.Core.Services.Register {
    public interface IServiceRegister {
        void RegisterService(Type type, object service);
        void RegisterAlias(string alias, Type type);
    }
}
