/*
 * An interface that declares no members at all.
 */
namespace Ace.Core.Notifications {
    public interface INotifier {
    }
}
