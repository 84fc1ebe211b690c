/*
 * Action model contract that adds a readable and writable execution state.
 */
namespace Ace.ActionsIntents.Actions {
    public interface IActionModelWithState : IActionModel {
        ActionExecutionStateEnum ExecutionState { get; set; }
    }
}
