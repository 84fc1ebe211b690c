/*
 * Service configuration exposing an action id and a callback that takes that id.
 */
using Ace.Core.Services;

namespace Ace.ActionsIntents.Actions {
    public interface IActionServiceConfiguration : IServiceConfiguration {
        string ActionId { get; }
        ActionEndDelegate OnActionEnd { get; }
    }

}
