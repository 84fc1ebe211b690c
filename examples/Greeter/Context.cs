/*
 * An empty writable context; ContextProvider makes one for each new name.
 */
namespace Greeter
{
    using Ace.Core.Context;

    public class Context : IWritableContext
    {
    }
}
