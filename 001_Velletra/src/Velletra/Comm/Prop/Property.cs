using System;
using System.Collections.Generic;
using System.Linq;
using Velletra.Base.Settings;
using Velletra.Comm.Prop.Gen;

namespace Velletra.Comm.Prop
{
    /// <summary>A binding or registration that ends when disposed.</summary>
    public interface IHook : IDisposable
    {
    }

    public static class WellKnownAssignmentIds
    {
        /// <summary>The value the object's content gives a property; edits at a higher priority override it.</summary>
        public const string ContentAssigned = "contentAssigned";
        public const int ContentAssignedPriority = 100;
    }

    /// <summary>A property's current value and the generator it was evaluated from (null for the default).</summary>
    public readonly record struct EvaluatedValue<T>(T Value, IGenerator<T> Source);

    public interface IPropertyValue<T>
    {
        IReadonlySetting<EvaluatedValue<T>> Current { get; }

        /// <summary>Calls the action with the value now and again whenever the value changes, until disposed.</summary>
        IHook Bind(Action<T> onValue);

        /// <summary>Sets or replaces the assignment under this id.</summary>
        void UpdateValue(string assignmentId, int priority, IGenerator<T> generator);
    }

    /// <summary>
    /// A property whose value comes from its assignments: the highest priority wins, and among equal
    /// priorities the latest. Until anything is assigned, the value is the default it was defined with.
    /// </summary>
    public class Property<T> : IPropertyValue<T>, IProperty
    {
        private readonly List<(string Id, int Priority, long Order, IGenerator<T> Generator)> assignments = new();
        private readonly Setting<EvaluatedValue<T>> current;
        private readonly Setting<PropertyMetadata> baseMeta = new Setting<PropertyMetadata>();
        private long order;

        public Property(T defaultValue)
        {
            current = new Setting<EvaluatedValue<T>>(new EvaluatedValue<T>(defaultValue, null));
        }

        public IReadonlySetting<EvaluatedValue<T>> Current => current;
        public IReadonlySetting<PropertyMetadata> BaseMeta => baseMeta;
        public string Identifier { get; private set; }
        public PropertySetManager Container { get; private set; }

        internal void Define(string identifier, PropertySetManager container, PropertyMetadata metadata)
        {
            Identifier = identifier;
            Container = container;
            baseMeta.Value = metadata;
        }

        public void UpdateValue(string assignmentId, int priority, IGenerator<T> generator)
        {
            assignments.RemoveAll(a => a.Id == assignmentId);
            assignments.Add((assignmentId, priority, ++order, generator));
            var winner = assignments.OrderByDescending(a => a.Priority).ThenByDescending(a => a.Order).First();
            current.Value = new EvaluatedValue<T>(winner.Generator.Evaluate(), winner.Generator);
        }

        public IHook Bind(Action<T> onValue)
        {
            Action<EvaluatedValue<T>, EvaluatedValue<T>> changed = (now, before) =>
            {
                if (!EqualityComparer<T>.Default.Equals(now.Value, before.Value))
                    onValue(now.Value);
            };
            current.ChangedEvent += changed;
            onValue(current.Value.Value);
            return new Hook(() => current.ChangedEvent -= changed);
        }
    }

    /// <summary>Runs its release action on the first Dispose only.</summary>
    internal sealed class Hook : IHook
    {
        private Action release;

        public Hook(Action release)
        {
            this.release = release;
        }

        public void Dispose()
        {
            release?.Invoke();
            release = null;
        }
    }
}
