/*
 * Reports whether a resource id is available, as InMemoryResources does.
 */
namespace Ace.ResourceLoading {
    public interface IResourceAvailabilityProvider {
        bool IsAvailableById(string id);
    }
}
