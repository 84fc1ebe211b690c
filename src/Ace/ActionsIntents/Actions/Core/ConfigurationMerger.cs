namespace Ace.ActionsIntents.Actions.Core
{
    using System.Linq;
    using Ace.Core.Extensions.Collections;

    public static class ConfigurationMerger
    {
        /// <summary>
        /// Writes the source's settings into the target: a set performer replaces, the lists are
        /// joined without repeats, and default properties are merged with replacing.
        /// </summary>
        public static void Merge(ActionConfiguration target, ActionConfiguration source)
        {
            if (!string.IsNullOrEmpty(source.Performer))
            {
                target.Performer = source.Performer;
            }

            if (!string.IsNullOrEmpty(source.PlatformPerformer))
            {
                target.PlatformPerformer = source.PlatformPerformer;
            }

            target.RequiredResources = ConfigurationMerger.Join(target.RequiredResources, source.RequiredResources);
            target.Validators = ConfigurationMerger.Join(target.Validators, source.Validators);
            target.RequiredProperties = ConfigurationMerger.Join(target.RequiredProperties, source.RequiredProperties);
            target.DefaultProperties.MergeToWithReplacing(source.DefaultProperties);
        }

        private static string[] Join(string[] first, string[] second)
        {
            return (first ?? new string[] { }).Union(second ?? new string[] { }).ToArray();
        }
    }
}
