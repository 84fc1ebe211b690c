/*
 * Context double that only remembers the name it was created with.
 */
namespace Ace.ActionsIntents.Tests
{
    using Ace.Core.Context;

    public class NamedContext : IWritableContext
    {
        public readonly string Name;

        public NamedContext(string name)
        {
            this.Name = name;
        }
    }
}
