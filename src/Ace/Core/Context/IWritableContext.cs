/*
 * An empty interface for contexts, implemented by Context and handed out by providers.
 */
namespace Ace.Core.Context {
    public interface IWritableContext {
    }
}
