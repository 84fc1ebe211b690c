namespace Ace.Core.Collections
{
    using System.Collections.Generic;

    /// <summary>
    /// Links indices to values, many to many, and finds the indices linked to a value.
    /// </summary>
    public class ManyToManyDuplexMap
    {
        private readonly Dictionary<object, List<object>> _indicesByValue;

        public ManyToManyDuplexMap()
        {
            this._indicesByValue = new Dictionary<object, List<object>>();
        }

        public void Add(object index, object value)
        {
            if (!this._indicesByValue.ContainsKey(value))
            {
                this._indicesByValue[value] = new List<object>();
            }

            if (!this._indicesByValue[value].Contains(index))
            {
                this._indicesByValue[value].Add(index);
            }
        }

        public void Remove(object index, object value)
        {
            if (!this._indicesByValue.ContainsKey(value))
            {
                return;
            }

            this._indicesByValue[value].Remove(index);
            if (this._indicesByValue[value].Count == 0)
            {
                this._indicesByValue.Remove(value);
            }
        }

        /// <summary>
        /// A copy, so the map may change while a caller loops over it.
        /// </summary>
        public List<object> GetIndicesForValue(object value)
        {
            if (!this._indicesByValue.ContainsKey(value))
            {
                return new List<object>();
            }

            return new List<object>(this._indicesByValue[value]);
        }

        public bool HasIndices(object value)
        {
            return this._indicesByValue.ContainsKey(value);
        }
    }
}
