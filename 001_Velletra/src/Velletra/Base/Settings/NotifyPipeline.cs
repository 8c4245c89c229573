/*
 * Builds live derived collections from notifying dictionaries and lists: a filtered dictionary, a
 * dictionary mapped to a sorted list, a sorted list, a list translated item by item, and one
 * item's predecessor. Each stage subscribes in its constructor and fills its Result from the
 * source's current contents. It then follows later additions and removals until Dispose, which
 * only unsubscribes and leaves Result as it was. The sorting stages recompute the whole order on
 * each change and apply it through NotifyList.SyncTo, so their listeners see single removals and
 * insertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velletra.Base.Settings
{
    // Stages that keep a Result in step with their source until disposed.

    /// <summary>Negative when the first item goes before the second, as a comparison.</summary>
    public delegate int OrderFunc<T>(T item, T other);

    /// <summary>The entries of the source the filter accepts when they are added.</summary>
    public class NotifyDictionaryFilterer<K, V> : IDisposable
    {
        private readonly NotifyDictionary<K, V> result = new NotifyDictionary<K, V>();
        private readonly IDisposable binding;

        public NotifyDictionaryFilterer(IReadonlyNotifyDictionary<K, V> source, Func<K, V, bool> filter)
        {
            // The filter is checked only on addition; a removal always removes the key from
            // Result, which just returns false when the filter had rejected it.
            binding = source.BindAll((key, value) =>
            {
                if (filter(key, value))
                    result.Add(key, value);
            }, (key, value) => result.Remove(key));
        }

        public IReadonlyNotifyDictionary<K, V> Result => result;
        public void Dispose() => binding.Dispose();
    }

    /// <summary>The source's entries mapped to list items, kept in the given order.</summary>
    public class NotifyDictionaryListMapper<K, V, T> : IDisposable
    {
        private readonly NotifyList<T> result = new NotifyList<T>();
        /// <summary>
        /// The mapped item for each source key, so a removal can drop the right one.
        /// </summary>
        private readonly Dictionary<K, T> mapped = new Dictionary<K, T>();
        private readonly IDisposable binding;

        public NotifyDictionaryListMapper(IReadonlyNotifyDictionary<K, V> source, Func<K, V, T> map, Comparison<T> order)
        {
            var comparer = Comparer<T>.Create(order);
            // Sorts every mapped item on each change; OrderBy is stable, so items the comparison
            // calls equal keep the order mapped.Values gives them.
            void Sync() => result.SyncTo(mapped.Values.OrderBy(item => item, comparer).ToList());
            binding = source.BindAll((key, value) =>
            {
                // Assigning by key never throws when the key is already mapped.
                mapped[key] = map(key, value);
                Sync();
            }, (key, value) =>
            {
                // Only a key that was mapped triggers a resync.
                if (mapped.Remove(key))
                    Sync();
            });
        }

        public IReadonlyNotifyList<T> Result => result;
        public void Dispose() => binding.Dispose();
    }

    /// <summary>The source's items in the given order; equal items keep their order in the source.</summary>
    public class NotifyListSorter<T> : IDisposable
    {
        private readonly NotifyList<T> result = new NotifyList<T>();
        private readonly IDisposable binding;

        public NotifyListSorter(IReadonlyNotifyList<T> source, OrderFunc<T> order)
        {
            // Wraps the OrderFunc in a Comparer so LINQ's stable OrderBy can use it.
            var comparer = Comparer<T>.Create((a, b) => order(a, b));
            // Ignores the changed item and re-sorts the whole source. For example, source [3,1,2]
            // in ascending order gives [1,2,3], and adding 0 to the source then becomes a single
            // insert at index 0.
            void Sync(T item) => result.SyncTo(source.OrderBy(i => i, comparer).ToList());
            binding = source.BindAll(Sync, Sync);
        }

        public IReadonlyNotifyList<T> Result => result;
        public void Dispose() => binding.Dispose();
    }

    /// <summary>The source's items translated one by one, at the same positions.</summary>
    public class NotifyListTranslator<T, U> : IDisposable
    {
        private readonly NotifyList<U> result = new NotifyList<U>();
        /// <summary>
        /// A mirror of the source items, used to find a removed item's position, since the removed
        /// event carries no index.
        /// </summary>
        private readonly List<T> sourceItems = new List<T>();
        private readonly IReadonlyNotifyList<T> source;
        private readonly Action<IReadonlyNotifyList<T>, T, int> onAdded;
        private readonly Action<IReadonlyNotifyList<T>, T> onRemoved;

        public NotifyListTranslator(IReadonlyNotifyList<T> source, Func<T, U> translate)
        {
            this.source = source;
            onAdded = (list, item, index) =>
            {
                sourceItems.Insert(index, item);
                result.Insert(index, translate(item));
            };
            onRemoved = (list, item) =>
            {
                // Removes at the first position holding an equal item.
                int index = sourceItems.IndexOf(item);
                sourceItems.RemoveAt(index);
                result.RemoveAt(index);
            };
            source.ItemAddedEvent += onAdded;
            source.ItemRemovedEvent += onRemoved;
            // Replays existing items in index order, each at its own index.
            for (int i = 0; i < source.Count; i++)
                onAdded(source, source[i], i);
        }

        public IReadonlyNotifyList<U> Result => result;

        public void Dispose()
        {
            source.ItemAddedEvent -= onAdded;
            source.ItemRemovedEvent -= onRemoved;
        }
    }

    /// <summary>The item just before the given one in the list; the default when it is first or absent.</summary>
    public class NotifyListPrevValueSetting<T> : IReadonlySetting<T>, IDisposable
    {
        private readonly Setting<T> previous = new Setting<T>();
        private readonly IDisposable binding;

        public NotifyListPrevValueSetting(T item, IReadonlyNotifyList<T> list)
        {
            void Update(T changed)
            {
                // Looks the item up again on every change. For example, in [A,B,C] item C gives B,
                // and removing B makes it A.
                int index = list.ToList().IndexOf(item);
                // Index 0, or -1 when the item is absent, gives default(T).
                previous.Value = index > 0 ? list[index - 1] : default;
            }
            binding = list.BindAll(Update, Update);
        }

        public T Value => previous.Value;

        public event Action<T, T> ChangedEvent
        {
            add => previous.ChangedEvent += value;
            remove => previous.ChangedEvent -= value;
        }

        public void Dispose() => binding.Dispose();
    }

    internal static class NotifyDictionaryExtensions
    {
        public static IDisposable BindAll<K, V>(this IReadonlyNotifyDictionary<K, V> dictionary, Action<K, V> added, Action<K, V> removed)
        {
            dictionary.ItemAddedEvent += added;
            dictionary.ItemRemovedEvent += removed;
            // Replays a snapshot so callbacks may change the dictionary; Dispose only
            // unsubscribes.
            foreach (var entry in dictionary.ToList())
                added(entry.Key, entry.Value);
            return new Subscription(() =>
            {
                dictionary.ItemAddedEvent -= added;
                dictionary.ItemRemovedEvent -= removed;
            });
        }
    }
}
