/*
 * Looks up action configurations by name, with a separate existence check.
 */
namespace Ace.ActionsIntents.Actions {
    public interface IActionConfigurationProvider {
        ActionConfiguration GetConfiguration(string name);
        bool HasConfiguration(string name);
    }
}
