/*
 * Each typed getter reads through the indexer, checks the value's runtime type first and otherwise
 * tries to parse a string; GetInteger and GetBoolean wrap the nullable getters. Writes through the
 * indexer land in the caller's dictionary, because it is shared and not copied.
 */
namespace Ace.Core.Collections
{
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Typed reads over a property dictionary, which is wrapped, not copied. A missing key or a
    /// value that can't be read gives null from the nullable getters and the type's default from
    /// the others; a string is parsed.
    /// </summary>
    public class PropertiesContainer
    {
        protected readonly Dictionary<string, object> properties;

        public PropertiesContainer(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string key]
        {
            get
            {
                object value;
                // A stored null and a missing key both read as null.
                return this.properties.TryGetValue(key, out value) ? value : null;
            }
            set
            {
                this.properties[key] = value;
            }
        }

        public string GetString(string key)
        {
            // The invariant culture makes a double 1.5 give "1.5" whatever the machine's locale.
            object value = this[key];
            return value == null ? null : System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public int? GetNullableInteger(string key)
        {
            object value = this[key];
            int result;

            if (value is int)
            {
                return (int) value;
            }

            // A boxed long or double gives null; "12" parses to 12, but "1,000" fails under
            // NumberStyles.Integer.
            if (value is string && int.TryParse((string) value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }

            return null;
        }

        public bool? GetNullableBoolean(string key)
        {
            object value = this[key];
            bool result;

            if (value is bool)
            {
                return (bool) value;
            }

            // bool.TryParse ignores case, so "TRUE" gives true, while "1" gives null.
            if (value is string && bool.TryParse((string) value, out result))
            {
                return result;
            }

            return null;
        }

        public int GetInteger(string key)
        {
            // A missing key and a stored 0 both give 0 here.
            return this.GetNullableInteger(key).GetValueOrDefault();
        }

        public bool GetBoolean(string key)
        {
            return this.GetNullableBoolean(key).GetValueOrDefault();
        }
    }
}
