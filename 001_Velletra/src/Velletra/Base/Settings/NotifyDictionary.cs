/*
 * A dictionary that raises an event after each successful add and each successful remove, with a
 * read-only interface for listeners. Each event fires after the entry is already stored or gone,
 * so a handler that reads the dictionary sees the new state. Enumeration runs over the inner
 * Dictionary, so changing the dictionary while enumerating it throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Velletra.Base.Settings
{
    /// <summary>A dictionary that tells its listeners of every entry added and removed.</summary>
    public interface IReadonlyNotifyDictionary<K, V> : IEnumerable<KeyValuePair<K, V>>
    {
        int Count { get; }
        bool TryGetValue(K key, out V value);
        event Action<K, V> ItemAddedEvent;
        event Action<K, V> ItemRemovedEvent;
    }

    public class NotifyDictionary<K, V> : IReadonlyNotifyDictionary<K, V>
    {
        private readonly Dictionary<K, V> entries = new Dictionary<K, V>();

        public event Action<K, V> ItemAddedEvent;
        public event Action<K, V> ItemRemovedEvent;

        public int Count => entries.Count;
        public bool TryGetValue(K key, out V value) => entries.TryGetValue(key, out value);

        /// <summary>Throws when the key is already there, as a dictionary does.</summary>
        public void Add(K key, V value)
        {
            // A duplicate key throws here before the event, so listeners hear nothing.
            entries.Add(key, value);
            ItemAddedEvent?.Invoke(key, value);
        }

        public bool Remove(K key)
        {
            // Only an existing key raises ItemRemovedEvent, with the value it held; a missing key
            // just returns false.
            if (!entries.Remove(key, out V value))
                return false;
            ItemRemovedEvent?.Invoke(key, value);
            return true;
        }

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator() => entries.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
