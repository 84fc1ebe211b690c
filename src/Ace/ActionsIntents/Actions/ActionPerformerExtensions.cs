/*
 * Convenience entry points that build an ActionModel from a name, optional properties and optional
 * callbacks and hand it to an IActionPerformer. Each overload funnels into
 * TriggerActionWithCallbacks. The transition helpers add the transition name under a fixed key and
 * trigger a fixed action name.
 */
using System.Collections.Generic;

namespace Ace.ActionsIntents.Actions
{
    #pragma warning disable CS0618
    using ResourceStrings;

    public static class ActionPerformerExtensions
    {
        public static void TriggerAction(
            this IActionPerformer performer,
            string actionName)
        {
            TriggerActionWithCallbacks
            (
                performer,
                actionName,
                null,
                null,
                null,
                null
            );
        }

        public static void TriggerActionWithProperties(this IActionPerformer performer, string actionName, Dictionary<string, object> properties)
        {
            TriggerActionWithCallbacks
            (
                performer,
                actionName,
                properties,
                null,
                null,
                null
            );
        }

        public static void TriggerActionWithCallbacks(
            this IActionPerformer performer,
            string actionName,
            Dictionary<string, object> properties,
            ActionCompletionDelegate onSuccess,
            ActionCompletionDelegate onError,
            ActionCompletionDelegate onComplete)
        {
            // A null performer or a null or empty name does nothing, and no callback runs.
            if (performer == null || string.IsNullOrEmpty(actionName))
            {
                return;
            }

            // ActionModel keeps a non-null dictionary it is given, so the caller's properties
            // dictionary becomes the action's own and gains the action-name key if it lacks it.
            ActionModel actionModel = new ActionModel(actionName, properties);
            actionModel.CompletionAction = onComplete;
            actionModel.SuccessAction = onSuccess;
            actionModel.ErrorAction = onError;

            performer.PerformAction(actionModel);
        }

        public static void TriggerTransition(
            this IActionPerformer performer,
            string transitionName,
            Dictionary<string,object> properties)
        {
            // A caller's dictionary is modified in place, and Dictionary.Add throws
            // ArgumentException if it already holds the transition key.
            properties = properties ?? new Dictionary<string,object>();
            properties.Add(StringTable.GetResourceString13(), transitionName);

            TriggerActionWithProperties(
                performer,
                StringTable.GetResourceString14(),
                properties);
        }

        public static void TriggerTransitionWithCompletion(
            this IActionPerformer performer,
            string transitionName,
            Dictionary<string, object> properties,
            ActionCompletionDelegate onSuccess,
            ActionCompletionDelegate onError)
        {
            properties = properties ?? new Dictionary<string,object>();
            properties.Add(StringTable.GetResourceString13(), transitionName);

            // Unlike TriggerActionWithCallbacks, no completion callback can be passed here.
            TriggerActionWithCallbacks(
                performer,
                StringTable.GetResourceString14(),
                properties,
                onSuccess,
                onError,
                null);
        }

        #pragma warning restore CS0618
    }
}
