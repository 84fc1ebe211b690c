/*
 * Turns action models into ActionContext objects: CreateContext finds the model's configuration by
 * name through the proxy and, if found, pairs it with the model under an id built from this
 * factory's counter and the action name. ApplyDefaultProperties is a separate static step that
 * fills a context's model from its configuration's defaults.
 */
using Ace.ActionsIntents.Actions;
using Ace.Logging;
using ResourceStrings;

namespace ActionInternals {
    internal class ActionContextFactory {
        /// <summary>
        /// Placeholder 0 is the counter value and 1 the action name, so count 3 and name Save give
        /// Action[3].Save.
        /// </summary>
        private const string DEFAULT_ACTION_ID_FORMAT = "Action[{0}].{1}";

        private readonly ILogger logger;
        private readonly Ace.Counter counter;
        private readonly IActionConfigurationProxy configurationProxy;

        public ActionContextFactory(IActionConfigurationProxy configurationProxy, ILogger logger) {
            this.logger = logger;
            this.counter = new Ace.Counter();
            this.configurationProxy = configurationProxy;
        }

        public ActionContext CreateContext(ActionModel actionModel) {

            //Get the configuration 
            ActionConfiguration configuration = FindConfigurationFor(actionModel);                      
            // A null result means no context was made; callers must check it before use.
            if(configuration == null) {
                return null;
            }

            //Create the Id
            string actionId = GetActionId(counter.Next, actionModel.Name);


            return new ActionContext(actionId, configuration, actionModel);

        }

        private string GetActionId(int count, string actionName) {
            return string.Format(DEFAULT_ACTION_ID_FORMAT, count, actionName);
        }

        private ActionConfiguration FindConfigurationFor(ActionModel actionModel) {
            
            // A null model returns here, so CreateContext reads Name only from a non-null model.
            if(configurationProxy == null|| actionModel == null)
                return null;

            ActionConfiguration configuration = configurationProxy.GetConfiguration(actionModel.Name);

            // Only a lookup miss is logged; a missing proxy or model returns null without a
            // warning.
            if(configuration == null)
                logger.Warn(StringTable.GetResourceString16(), StringTable.GetResourceString07(), actionModel.Name);

            return configuration;
        }

        /// <summary>
        /// Apply the Action configuration to the action model if the action model doesn't have the property specified.
        /// </summary>
        /// <param name="context"></param>
        public static void ApplyDefaultProperties(ActionContext context) {

            ActionModel actionModel        = context.GetModel();
            ActionConfiguration configuration = context.GetConfiguration();

            // mapping the default properties values in the configuration if they dont exist already
            if (configuration.DefaultProperties == null)
                return;

            // Only keys the model does not already have are set, so values already on the model
            // win over configuration defaults.
            foreach (var defaultProperty in configuration.DefaultProperties) {
                if (!actionModel.HasProperty(defaultProperty.Key)) {
                    actionModel.SetProperty(defaultProperty.Key, defaultProperty.Value);
                }
            }
        }

    }
}
