/*
 * Handles a set of action trigger configurations against a register that receives named triggers.
 */
using System.Collections.Generic;

namespace Ace.ActionsIntents.Triggers.Processing {
    public interface IActionTriggerProcessor {
        void Process(IEnumerable<ActionTriggerConfiguration> actionTriggers, IActionTriggerRegister register);
    }
}
