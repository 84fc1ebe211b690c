namespace Ace.ActionsIntents.Tests
{
    using System.Collections.Generic;
    using Ace.Core.Context;

    /// <summary>
    /// Contains only the names it is given, and hands out a context named as asked.
    /// </summary>
    public class FakeContexts : IContextProvider
    {
        public readonly HashSet<string> Known = new HashSet<string>();

        public bool Contains(string name)
        {
            return this.Known.Contains(name);
        }

        public IWritableContext GetContext(string name)
        {
            return new NamedContext(name);
        }
    }
}
