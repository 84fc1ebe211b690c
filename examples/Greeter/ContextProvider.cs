namespace Greeter
{
    using System.Collections.Generic;
    using Ace.Core.Context;

    /// <summary>
    /// The host's contexts: a named context is made on its first request.
    /// </summary>
    public class ContextProvider : IContextProvider
    {
        private readonly Dictionary<string, IWritableContext> _contexts = new Dictionary<string, IWritableContext>();

        public bool Contains(string name)
        {
            return this._contexts.ContainsKey(name);
        }

        public IWritableContext GetContext(string name)
        {
            if (!this._contexts.ContainsKey(name))
            {
                this._contexts[name] = new Context();
            }

            return this._contexts[name];
        }
    }
}
