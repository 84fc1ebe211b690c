/*
 * Keeps lifetime managers by name and disposes of a manager when its name is removed.
 */
namespace Ace.Core.Lifetime
{
    using System.Collections.Generic;

    public class LifetimeManagerDictionary
    {
        private readonly Dictionary<string, ServiceLifetimeManager> _managers;

        public LifetimeManagerDictionary()
        {
            this._managers = new Dictionary<string, ServiceLifetimeManager>();
        }

        public void Register(string name, ServiceLifetimeManager manager)
        {
            // A reused name replaces the old manager without disposing of it.
            this._managers[name] = manager;
        }

        public void DisposeOf(string name)
        {
            ServiceLifetimeManager manager;
            if (!this._managers.TryGetValue(name, out manager))
            {
                return;
            }

            // The entry is removed before Dispose runs, so the name is gone even if Dispose
            // throws; an unknown name does nothing.
            this._managers.Remove(name);
            manager.Dispose();
        }
    }
}
