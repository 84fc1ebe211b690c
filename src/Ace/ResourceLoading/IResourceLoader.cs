/*
 * Loads a named resource and reports the outcome through the success or the failure callback.
 */
using System;

namespace Ace.ResourceLoading {
    public interface IResourceLoader {
        void LoadResource(string name, Action onSuccess, Action onFailure);
    }
}
