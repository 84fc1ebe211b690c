/*
 * Configuration provider that also lets configurations be registered, several per call.
 */
namespace Ace.ActionsIntents.Actions {
    public interface IActionConfigurationProxy : IActionConfigurationProvider {

        void Register(params ActionConfiguration[] configurations);

    }
}
