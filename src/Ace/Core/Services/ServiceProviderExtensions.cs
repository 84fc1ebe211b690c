namespace Ace.Core.Services
{
    using System;
    using Ace.Core.Services.Register;

    public static class ServiceProviderExtensions
    {
        /// <summary>
        /// A new instance of the type registered for the alias; null for an unknown alias or a
        /// container that holds no aliases.
        /// </summary>
        public static object GetAliasedService(this IServiceProvider container, string alias)
        {
            ServiceRegister register = container as ServiceRegister;
            return register == null ? null : register.CreateAliasedService(alias);
        }
    }
}
