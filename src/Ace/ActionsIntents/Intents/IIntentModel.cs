/*
 * Read-only description of an intent: its name, its properties and three callbacks that receive
 * the intent model.
 */
using System;
using System.Collections.Generic;

namespace Ace.ActionsIntents.Intents {
    public interface IIntentModel {
        string Name { get; }
        Dictionary<string, object> Properties { get; }
        Action<IIntentModel> SuccessAction { get; }
        Action<IIntentModel> ErrorAction { get; }
        Action<IIntentModel> CompletionAction { get; }
    }
}
