/*
 * An interface with no members, taken as a parameter by ServiceFactory's constructor.
 */
namespace Ace.Core.Notifications {
    public interface INotificationHandlerRegistry {
    }
}
