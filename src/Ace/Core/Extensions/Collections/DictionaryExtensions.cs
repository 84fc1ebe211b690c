/*
 * Both public methods call Merge, which walks the source and writes each entry into the target,
 * either keeping or overwriting a key the target already has.
 */
namespace Ace.Core.Extensions.Collections
{
    using System.Collections.Generic;

    /// <summary>
    /// The receiver is the target: the source's entries are copied into it.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static void MergeToWithoutReplacing(this Dictionary<string, object> target, Dictionary<string, object> source)
        {
            DictionaryExtensions.Merge(target, source, false);
        }

        public static void MergeToWithReplacing(this Dictionary<string, object> target, Dictionary<string, object> source)
        {
            DictionaryExtensions.Merge(target, source, true);
        }

        private static void Merge(Dictionary<string, object> target, Dictionary<string, object> source, bool replace)
        {
            foreach (KeyValuePair<string, object> entry in source)
            {
                // Example: target {x: 1} and source {x: 2, y: 3} give {x: 1, y: 3} without
                // replacing and {x: 2, y: 3} with it; the source is only read.
                if (replace || !target.ContainsKey(entry.Key))
                {
                    target[entry.Key] = entry.Value;
                }
            }
        }
    }
}
