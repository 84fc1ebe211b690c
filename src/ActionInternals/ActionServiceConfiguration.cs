/*
 * Service configuration for one action run: it carries the action id and end callback, takes its
 * service and broker types from the action's configuration, and passes the action id as the single
 * service parameter.
 */
using Ace.ActionsIntents.Actions;
using Ace.Core.Mediators;
using Ace.Core.Services;
using ResourceStrings;
using Ace.Logging;

namespace ActionInternals {
    internal class ActionServiceConfiguration : ServiceConfiguration, IActionServiceConfiguration {

        private const string ACTION_ID_CONFIGURATION = "ActionService";

        public string ActionId { get; }
        public ActionEndDelegate OnActionEnd { get; }

        protected override object[] Parameters => new object[] { ActionId };

        protected override string ServiceName => StringTable.GetResourceString37();

        /// <summary>
        /// The base receives nulls and the two types are assigned afterwards from the
        /// configuration, which therefore must not be null.
        /// </summary>
        public ActionServiceConfiguration(string actionId, ActionEndDelegate onActionEnd, ActionConfiguration configuration): base(null, null) {
            ActionId          = actionId;
            this.OnActionEnd  = onActionEnd;
            this.serviceType  = configuration.Performer;
            this.brokerType   = configuration.PlatformPerformer;
        }
    }
}
