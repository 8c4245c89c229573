/*
 * Holds a value and tells listeners when it really changes. Setting<T> compares the incoming value
 * with the stored one by the type's default equality and, if they differ, stores it and raises
 * ChangedEvent with (new, old). IReadonlySetting hands out the read side plus the event, and
 * ISetting adds the setter. Bind subscribes first, calls the action once with the current value,
 * and returns a disposable that unsubscribes. The two shorter Bind overloads wrap that one,
 * dropping the old value or both arguments.
 */
using System;
using System.Collections.Generic;

namespace Velletra.Base.Settings
{
    /// <summary>A value that tells its listeners when it changes, with the new and old value.</summary>
    public interface IReadonlySetting<T>
    {
        T Value { get; }
        event Action<T, T> ChangedEvent;
    }

    public interface ISetting<T> : IReadonlySetting<T>
    {
        new T Value { get; set; }
    }

    public class Setting<T> : ISetting<T>
    {
        private T value;

        public Setting() { }
        public Setting(T initial) { value = initial; }

        public event Action<T, T> ChangedEvent;

        public T Value
        {
            get => value;
            set
            {
                // An equal value returns early, so no event fires. With value 3, setting 3 does
                // nothing, while setting 4 raises ChangedEvent(4, 3).
                if (EqualityComparer<T>.Default.Equals(this.value, value))
                    return;
                T old = this.value;
                this.value = value;
                // The field is stored before the event is raised, so a handler that reads Value
                // sees the new value.
                ChangedEvent?.Invoke(value, old);
            }
        }
    }

    public static class SettingExtensions
    {
        /// <summary>Calls the action now with the current value and again on every change, until disposed.</summary>
        public static IDisposable Bind<T>(this IReadonlySetting<T> setting, Action<T, T> onChange)
        {
            setting.ChangedEvent += onChange;
            // Subscribing first means a change made inside this first call still reaches onChange.
            // On this call the old value is default(T), for example 0 for int, not a real earlier
            // value.
            onChange(setting.Value, default);
            return new Unbinder(() => setting.ChangedEvent -= onChange);
        }

        public static IDisposable Bind<T>(this IReadonlySetting<T> setting, Action<T> onChange) => setting.Bind((n, o) => onChange(n));

        public static IDisposable Bind<T>(this IReadonlySetting<T> setting, Action onChange) => setting.Bind((n, o) => onChange());

        private sealed class Unbinder : IDisposable
        {
            private Action dispose;
            public Unbinder(Action dispose) { this.dispose = dispose; }
            /// <summary>
            /// Clearing the action makes a second Dispose a no-op, so the handler is never removed
            /// twice.
            /// </summary>
            public void Dispose() { dispose?.Invoke(); dispose = null; }
        }
    }
}
