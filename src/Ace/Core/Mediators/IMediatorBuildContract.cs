/*
 * Declares BuildMaps, which ServiceFactory calls on each service it builds.
 */
namespace Ace.Core.Mediators {
    public interface IMediatorBuildContract {
        void BuildMaps();
    }
}
