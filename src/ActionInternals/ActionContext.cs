/*
 * Holds the per-run state of one action: its generated id, the configuration found for it, the
 * model being run and a finished flag that starts false.
 */
using Ace.ActionsIntents.Actions;
using Ace.Logging;

namespace ActionInternals {
    internal class ActionContext {

        private readonly string id;
        private ActionConfiguration configuration;
        private ActionModel actionModel;
        private bool isFinished;

        public string GetId() => id;
        public ActionConfiguration GetConfiguration() => configuration;
        public ActionModel GetModel() => actionModel;
        /// <summary>
        /// Reads through the configuration, so it throws if the context was built with a null one.
        /// </summary>
        public string[] GetRequiredResources() => configuration.RequiredResources;
        public bool IsFinished() => isFinished;
        public void SetIsFinished(bool value) => isFinished = value;


        public ActionContext(string id, ActionConfiguration configuration, ActionModel actionModel) {
            this.id          = id;
            this.actionModel = actionModel;
            this.configuration = configuration;
        }

    }
}
