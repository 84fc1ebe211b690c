/*
 * Holds the name of the service group used for action services.
 */
using System.Runtime.CompilerServices;

namespace ActionInternals {
    [ScriptIgnore]
    [ScriptImport]
    static class ActionServiceConstants {
        internal const string ServiceGroupName = "ActionServices";
    }
}
