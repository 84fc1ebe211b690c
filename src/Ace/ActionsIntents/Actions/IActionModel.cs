/*
 * Contract for an action request: a name, a property bag with get, set, check and bulk-set
 * helpers, and three settable callbacks that each receive the model.
 */
using System.Collections.Generic;

namespace Ace.ActionsIntents.Actions {
    public interface IActionModel {
        string Name { get; }
        Dictionary<string, object> Properties { get; }
        ActionCompletionDelegate SuccessAction { get; set; }
        ActionCompletionDelegate ErrorAction { get; set; }
        ActionCompletionDelegate CompletionAction { get; set; }
        object GetProperty(string propertyName);
        bool HasProperty(string propertyName);
        void SetProperties(Dictionary<string, object> newProperties);
        void SetProperty(string propertyName, object propertyValue);
    }
}
