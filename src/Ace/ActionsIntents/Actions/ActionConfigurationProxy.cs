/*
 * Keeps action configurations in a dictionary keyed by their Name. Registering a name that is
 * already present merges the new configuration into the stored instance instead of replacing it,
 * so configurations registered in several batches combine. Lookups by a null, empty or unknown
 * name return null.
 */
namespace Ace.ActionsIntents.Actions
{
    using System.Collections.Generic;
    using ActionInternals;
    using Ace.ActionsIntents.Actions.Core;
    using Ace.Core.Extensions.Array;

    public class ActionConfigurationProxy
    :
        IActionConfigurationProxy,
        IActionConfigurationProvider
    {
        private readonly Dictionary<string, ActionConfiguration> _configurations;

        public ActionConfigurationProxy()
        {
            this._configurations = new Dictionary<string, ActionConfiguration>();
        }

        public void Register(params ActionConfiguration[] configurations)
        {
            // Null entries in the batch are skipped by DoRegister.
            for (int pos = 0, jlen = configurations.GetLength(); pos < jlen; pos++)
            {
                this.DoRegister(configurations[pos]);
            }
        }

        private void DoRegister(ActionConfiguration configuration)
        {
            if (configuration == null)
            {
                return;
            }

            // Name must be non-null here, because Dictionary throws ArgumentNullException for a
            // null key.
            if (this._configurations.ContainsKey(configuration.Name))
            {
                this.ReRegisterActionConfiguration(configuration);
                return;
            }

            this.RegisterActionConfiguration(configuration);
        }

        public ActionConfiguration GetConfiguration(string name)
        {
            if (!this.HasConfiguration(name))
            {
                return null;
            }

            return this._configurations[name];
        }

        public bool HasConfiguration(string name)
        {
            return
                !string.IsNullOrEmpty(name) &&
                this._configurations.ContainsKey(name);
        }

        private void ReRegisterActionConfiguration(ActionConfiguration newConfiguration)
        {
            string key = newConfiguration.Name;
            ActionConfiguration oldConfiguration = this._configurations[key];

            if (oldConfiguration == null)
            {
                this.RegisterActionConfiguration(oldConfiguration);

                return;
            }

            // The stored instance is kept and updated, so anything already holding it sees the
            // merged values.
            this._configurations[key] = ActionConfigurationProxy.MergeConfigurations(newConfiguration, oldConfiguration);
        }

        private void RegisterActionConfiguration(ActionConfiguration configuration)
        {
            this._configurations[configuration.Name] = configuration;
        }

        private static ActionConfiguration MergeConfigurations
        (
            ActionConfiguration sourceConfig,
            ActionConfiguration targetConfig
        )
        {
            // Argument order matters: the stored configuration is the target and the newly
            // registered one is the source, as passed in by ReRegisterActionConfiguration.
            ConfigurationMerger.Merge(targetConfig, sourceConfig);

            return targetConfig;
        }
    }
}
