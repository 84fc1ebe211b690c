/*
 * Two dictionaries: GetService returns the stored instance for a type, and CreateAliasedService
 * builds a new instance of the type stored under an alias.
 */
namespace Ace.Core.Services.Register
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Holds service instances by type, and types by alias; an alias gives a new instance each
    /// time.
    /// </summary>
    public class ServiceRegister : IServiceRegister, IServiceProvider
    {
        private readonly Dictionary<Type, object> _services;
        private readonly Dictionary<string, Type> _aliases;

        public ServiceRegister()
        {
            this._services = new Dictionary<Type, object>();
            this._aliases = new Dictionary<string, Type>();
        }

        public void RegisterService(Type type, object service)
        {
            // Registering a type again replaces the earlier instance.
            this._services[type] = service;
        }

        public void RegisterAlias(string alias, Type type)
        {
            this._aliases[alias] = type;
        }

        public object GetService(Type serviceType)
        {
            object service;
            // Aliases are not consulted here; an unregistered type gives null.
            return this._services.TryGetValue(serviceType, out service) ? service : null;
        }

        public object CreateAliasedService(string alias)
        {
            Type type;
            if (!this._aliases.TryGetValue(alias, out type))
            {
                return null;
            }

            // Needs a public parameterless constructor, or Activator throws; every call makes a
            // separate instance.
            return Activator.CreateInstance(type);
        }
    }
}
