/*
 * Merges a source dictionary into an intent's properties, either keeping or overwriting keys the
 * intent already has; a null intent model is a no-op.
 */
namespace Ace.ActionsIntents.Intents
{
    using System.Collections.Generic;
    using Ace.Core.Extensions.Collections;

    public class IntentUtils
    {
        public static void CopyPropertiesWithoutReplacing
        (
            IIntentModel intentModel,
            Dictionary<string, object> sourceProperties
        )
        {
            if (intentModel == null)
            {
                return;
            }

            // Keys the intent already has keep their values.
            intentModel.Properties.MergeToWithoutReplacing(sourceProperties);
        }

        public static void CopyPropertiesWithReplacing
        (
            IIntentModel intentModel,
            Dictionary<string, object> sourceProperties
        )
        {
            if (intentModel == null)
            {
                return;
            }

            intentModel.Properties.MergeToWithReplacing(sourceProperties);
        }
    }
}
