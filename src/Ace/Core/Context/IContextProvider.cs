/*
 * Looks up writable contexts by name; ContextProvider creates one on the first GetContext.
 */
namespace Ace.Core.Context {
    public interface IContextProvider {
        bool Contains(string name);
        IWritableContext GetContext(string name);
    }
}
