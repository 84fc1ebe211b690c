namespace Greeter
{
    using System;
    using System.Collections.Generic;
    using Ace.ResourceLoading;

    /// <summary>
    /// The host's resources: a load succeeds at once and makes the resource available, except for
    /// the one named "broken", which fails.
    /// </summary>
    public class InMemoryResources : IResourceLoader, IResourceAvailabilityProvider
    {
        private readonly HashSet<string> _available = new HashSet<string>();

        public void LoadResource(string name, Action onSuccess, Action onFailure)
        {
            if (name == "broken")
            {
                onFailure();
                return;
            }

            this._available.Add(name);
            onSuccess();
        }

        public bool IsAvailableById(string id)
        {
            return this._available.Contains(id);
        }
    }
}
