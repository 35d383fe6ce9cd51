using System;
using System.Collections.Generic;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// A table that looks up both ways: a value by its key, and a key by its value. Values are
    /// enumerated in the order they were added.
    /// </summary>
    public class BidirHashtable<K, V>
    {
        private List<K> keys = new List<K>();
        private List<V> values = new List<V>();

        public void Add(K key, V value)
        {
            if (keys.Contains(key))
                throw new ArgumentException("An item with the same key has already been added.");
            keys.Add(key);
            values.Add(value);
        }

        public IEnumerable<V> Values
        {
            get { return values; }
        }

        public bool ContainsKey(K key)
        {
            return keys.Contains(key);
        }

        public bool ContainsValue(V value)
        {
            return values.Contains(value);
        }

        public V this[K key]
        {
            get
            {
                int index = keys.IndexOf(key);
                if (index < 0)
                    throw new KeyNotFoundException();
                return values[index];
            }
        }

        /// <summary>
        /// Returns the key of the first entry holding the value.
        /// </summary>
        public K ReverseLookup(V value)
        {
            int index = values.IndexOf(value);
            if (index < 0)
                throw new KeyNotFoundException();
            return keys[index];
        }
    }
}
