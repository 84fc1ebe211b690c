using Ace.Core.Collections;
using Ace.Core.Extensions.Collections;
using System.Collections.Generic;

namespace Ace.ActionsIntents.Actions {
    public static class ActionUtils {

        /// <summary>
        /// Copies the specified properties from the source dictionary to the target action model
        /// without replacing existing values.
        /// </summary>
        /// <param name="actionModel">The destination action model.</param>
        /// <param name="sourceProperties">The properties to be cloned to the model.</param>
        public static void CopyPropertiesWithoutReplacing(ActionModel actionModel,
                                                          Dictionary<string, object> sourceProperties) {
            // A null model makes this a no-op; sourceProperties is passed on unchecked.
            if (actionModel == null)
                return;
            // The model's own dictionary is the receiver, so changes are visible through
            // actionModel.Properties.
            actionModel.Properties.MergeToWithoutReplacing(sourceProperties);
        }

        /// <summary>
        /// Copies the specified properties from the source dictionary to the target action model
        /// overwriting existing values.
        /// </summary>
        /// <param name="actionModel">The destination action model.</param>
        /// <param name="sourceProperties">The properties to be cloned to the model.</param>
        public static void CopyPropertiesWithReplacing(ActionModel actionModel,
                                                       Dictionary<string, object> sourceProperties) {
            // A null model makes this a no-op; sourceProperties is passed on unchecked.
            if (actionModel == null)
                return;
            actionModel.Properties.MergeToWithReplacing(sourceProperties);
        }

    }
}
