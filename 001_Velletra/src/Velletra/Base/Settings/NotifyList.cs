/*
 * A list whose every change goes through Insert or RemoveAt. Each single addition or removal
 * therefore updates the count setting and raises one event, including inside Clear, Remove and
 * SyncTo. SyncTo moves the list to a target order. BindAll hooks callbacks to a list, replays what
 * it already holds, and returns a Subscription that unhooks them once.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Velletra.Base.Settings
{
    /// <summary>A list that tells its listeners of every item added (with its index) and removed.</summary>
    public interface IReadonlyNotifyList<out T> : IEnumerable<T>
    {
        int Count { get; }
        T this[int index] { get; }
        IReadonlySetting<int> CountSetting { get; }
        event Action<IReadonlyNotifyList<T>, T, int> ItemAddedEvent;
        event Action<IReadonlyNotifyList<T>, T> ItemRemovedEvent;
    }

    public class NotifyList<T> : IReadonlyNotifyList<T>
    {
        private readonly List<T> items = new List<T>();
        private readonly Setting<int> count = new Setting<int>(0);

        public event Action<IReadonlyNotifyList<T>, T, int> ItemAddedEvent;
        public event Action<IReadonlyNotifyList<T>, T> ItemRemovedEvent;

        public int Count => items.Count;
        public T this[int index] => items[index];
        public IReadonlySetting<int> CountSetting => count;

        public void Add(T item) => Insert(items.Count, item);

        public void Insert(int index, T item)
        {
            items.Insert(index, item);
            // Set before the event, so a handler reading CountSetting sees the new size.
            count.Value = items.Count;
            ItemAddedEvent?.Invoke(this, item, index);
        }

        public void RemoveAt(int index)
        {
            // Read before removal so the event can carry it; a bad index throws before anything
            // changes.
            T item = items[index];
            items.RemoveAt(index);
            count.Value = items.Count;
            ItemRemovedEvent?.Invoke(this, item);
        }

        public bool Remove(T item)
        {
            // Uses default equality and removes only the first equal item.
            int index = items.IndexOf(item);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }

        /// <summary>Removes the items one by one from the end, each with its event.</summary>
        public void Clear()
        {
            // Listeners see the items removed from last to first.
            while (items.Count > 0)
                RemoveAt(items.Count - 1);
        }

        /// <summary>Brings the list to the given order with single removals and insertions.</summary>
        internal void SyncTo(IList<T> wanted)
        {
            // Walks backwards so removals don't shift the indices still to visit, and drops every
            // item absent from wanted.
            for (int i = items.Count - 1; i >= 0; i--)
                if (!wanted.Contains(items[i]))
                    RemoveAt(i);
            for (int i = 0; i < wanted.Count; i++)
            {
                // Example: items [A,B,C] and wanted [C,A]. B is removed first. At i=0, C is taken
                // from index 1 and inserted at 0, giving [C,A], and at i=1 the items match.
                if (i < items.Count && EqualityComparer<T>.Default.Equals(items[i], wanted[i]))
                    continue;
                // Searching from i leaves the settled prefix alone; a moved item is reported as
                // removed, then added.
                int at = items.IndexOf(wanted[i], i);
                if (at >= 0)
                    RemoveAt(at);
                Insert(i, wanted[i]);
            }
        }

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class NotifyListExtensions
    {
        /// <summary>Calls added for every item now and for each one added later, and removed for each one removed, until disposed.</summary>
        public static IDisposable BindAll<T>(this IReadonlyNotifyList<T> list, Action<T> added, Action<T> removed)
        {
            Action<IReadonlyNotifyList<T>, T, int> onAdded = (l, item, index) => added(item);
            Action<IReadonlyNotifyList<T>, T> onRemoved = (l, item) => removed(item);
            list.ItemAddedEvent += onAdded;
            list.ItemRemovedEvent += onRemoved;
            // Subscribes first, then replays a copy, so a callback that changes the list doesn't
            // break the loop.
            foreach (var item in new List<T>(list))
                added(item);
            // Dispose only unsubscribes; removed is not called for items still in the list.
            return new Subscription(() =>
            {
                list.ItemAddedEvent -= onAdded;
                list.ItemRemovedEvent -= onRemoved;
            });
        }
    }

    /// <summary>Runs its release action on the first Dispose only.</summary>
    internal sealed class Subscription : IDisposable
    {
        private Action release;
        public Subscription(Action release) { this.release = release; }
        /// <summary>
        /// Clearing release makes later Dispose calls do nothing.
        /// </summary>
        public void Dispose() { release?.Invoke(); release = null; }
    }
}
