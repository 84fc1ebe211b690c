/*
 * Holds a name and a body, both set once at construction; ServiceLifetimeManager.Notify builds one
 * per call.
 */
namespace Ace.Core.Notifications
{
    public class Notification : INotification
    {
        public string Name { get; }
        public object Body { get; }

        public Notification(string name, object body)
        {
            this.Name = name;
            this.Body = body;
        }
    }
}
