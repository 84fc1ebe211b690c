/*
 * Build-time setters that wire an action service to its action and intent performers, a logger and
 * a context provider, on top of the base service and mediator contracts.
 */
using Ace.Core.Services;
using Ace.Core.Mediators;
using Ace.ActionsIntents.Intents;
using Ace.Core.Context;
using Ace.Logging;

namespace Ace.ActionsIntents.Actions {

    public interface IActionServiceBuildContract : IBaseServiceBuildContract, IMediatorBuildContract {
        void SetActionPerformer(IActionPerformer performer);
        void SetIntentPerformer(IIntentPerformer performer);
        void SetLogger(ILogger logger);
        void SetContextProvider(IContextProvider contextProvider);
    }
}
