/*
 * Wraps an action's property dictionary and rewrites entries in place as typed values read through
 * the base container's typed getters.
 */
using Ace.Core.Collections;
using Ace.Core.Extensions.Collections;
using System.Collections.Generic;

namespace Ace.ActionsIntents.Actions {
    public class ActionPropertiesManager : PropertiesContainer {

        public ActionPropertiesManager(Dictionary<string, object> properties): base(properties) { }

       /// <summary>
       /// Writes back only when the getter gives a non-null string; otherwise the entry is left as
       /// it was and false is returned.
       /// </summary>
       public bool TryConvertToStringType(string key) {
            var value = GetString(key);
            if (value == null)
                return false;
            base[key] = value;
            return true;
        }

        /// <summary>
        /// Same pattern with nullable getters: a result without HasValue leaves the entry unchanged
        /// and returns false.
        /// </summary>
        public bool TryConvertToIntType(string key) {
            var value = GetNullableInteger(key);
            if (!value.HasValue)
                return false;
            base[key] = value.Value;
            return true;
        }

        public bool TryConvertToBooleanType(string key) {
            var value = GetNullableBoolean(key);
            if (!value.HasValue)
                return false;
            base[key] = value.Value;
            return true;
        }

        /// <summary>
        /// Unlike the Try forms, these always write back whatever the plain getter returns,
        /// including a null string for a missing key.
        /// </summary>
        public void ConvertToStringType(string key) {
            base[key] = GetString(key);
        }

        public void ConvertToIntType(string key) {
            base[key] = GetInteger(key);
        }

        public void ConvertToBooleanType(string key) {
            base[key] = GetBoolean(key);
        }

        /// <summary>
        /// Copies the wrapped properties into otherProperties, keeping the values it already holds.
        /// </summary>
        public void MergeInto(Dictionary<string, object> otherProperties) => otherProperties.MergeToWithoutReplacing(properties);

    }
}
