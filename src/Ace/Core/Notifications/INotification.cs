/*
 * A named message with an untyped body; BaseService dispatches on the name.
 */
namespace Ace.Core.Notifications {
    public interface INotification {
        string Name { get; }
        object Body { get; }
    }
}
