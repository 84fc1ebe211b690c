/*
 * Stands in for resource loading: LoadResource only stores the two callbacks, so a test decides
 * when and how each load ends by calling Finish.
 */
namespace Ace.ActionsIntents.Tests
{
    using System;
    using System.Collections.Generic;
    using Ace.ResourceLoading;

    /// <summary>
    /// Keeps each load request until the test finishes it; a finished load makes the resource
    /// available.
    /// </summary>
    public class FakeResources : IResourceLoader, IResourceAvailabilityProvider
    {
        private readonly HashSet<string> _available = new HashSet<string>();
        private readonly Dictionary<string, Action[]> _pending = new Dictionary<string, Action[]>();

        public void LoadResource(string name, Action onSuccess, Action onFailure)
        {
            this._pending[name] = new[] { onSuccess, onFailure };
        }

        public bool IsAvailableById(string id)
        {
            return this._available.Contains(id);
        }

        public void Finish(string name, bool loaded)
        {
            if (loaded)
            {
                this._available.Add(name);
            }

            // The resource is marked available before the callback runs, so a success handler
            // already sees it; finishing a name never requested throws KeyNotFoundException.
            this._pending[name][loaded ? 0 : 1]();
        }
    }
}
