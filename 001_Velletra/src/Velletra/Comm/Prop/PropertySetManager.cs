using System;
using System.Collections.Generic;
using System.Linq;
using Velletra.Base.Math;
using Velletra.Base.Settings;
using Velletra.Comm.Prop.BoolProp;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;

namespace Velletra.Comm.Prop
{
    /// <summary>
    /// A container of named properties in a tree of containers. Each property is defined once, until
    /// its registration is disposed. Contexts attach what the container stands for, such as a part's
    /// kind or an asset.
    /// </summary>
    public class PropertySetManager
    {
        private readonly PropertySetManager parent;
        private readonly Dictionary<string, PropertySetManager> children = new();
        private readonly NotifyDictionary<string, IProperty> properties = new();
        private readonly List<object> contexts = new();

        /// <summary>A container with no parent is the root of its tree.</summary>
        public PropertySetManager(string id, PropertySetManager parent)
        {
            Id = id;
            this.parent = parent;
            parent?.children.Add(id, this);
        }

        public string Id { get; }

        public IReadonlyNotifyDictionary<string, IProperty> Properties => properties;

        public IEnumerable<PropertySetManager> Children => children.Values;

        public PropertyId AbsoluteId => parent == null ? PropertyId.Empty : parent.AbsoluteId.Push(Id);

        internal event Action ContextAdded;

        /// <summary>
        /// A path that starts with ".." is followed from this container, any other from the root.
        /// Null when no container is there.
        /// </summary>
        public PropertySetManager SearchForContainer(PropertyId id)
        {
            var segments = id.Segments;
            var found = segments.FirstOrDefault() == ".." ? this : Root;
            foreach (var segment in segments)
                found = segment == ".." ? found?.parent : found != null && found.children.TryGetValue(segment, out var child) ? child : null;
            return found;
        }

        private PropertySetManager Root => parent == null ? this : parent.Root;

        public IDisposable DefineScalarProperty(string name, double defaultValue, ScalarPropertyMetadata metadata) => Define(name, new ScalarProperty(defaultValue), metadata);
        public IDisposable DefineBooleanProperty(string name, bool defaultValue, BooleanPropertyMetadata metadata) => Define(name, new BooleanProperty(defaultValue), metadata);
        public IDisposable DefineStringProperty(string name, string defaultValue, PropertyMetadata metadata) => Define(name, new Property<string>(defaultValue), metadata);
        public IDisposable DefineLinkProperty(string name, PropertyId defaultValue, LinkPropertyMetadata metadata) => Define(name, new Property<PropertyId>(defaultValue), metadata);
        public IDisposable DefineColorProperty(string name, Color4F defaultValue, ColorPropertyMetadata metadata) => Define(name, new Property<Color4F>(defaultValue), metadata);

        /// <summary>Each Get returns null when no property of that kind is defined under the name.</summary>
        public IScalarProperty GetScalarProperty(string name) => Get<IScalarProperty>(name);
        public IBooleanProperty GetBooleanProperty(string name) => Get<IBooleanProperty>(name);
        public IPropertyValue<string> GetStringProperty(string name) => Get<IPropertyValue<string>>(name);
        public IPropertyValue<PropertyId> GetLinkProperty(string name) => Get<IPropertyValue<PropertyId>>(name);
        public IPropertyValue<Color4F> GetColorProperty(string name) => Get<IPropertyValue<Color4F>>(name);

        public IDisposable AddContext(object context)
        {
            contexts.Add(context);
            ContextAdded?.Invoke();
            return new Hook(() => contexts.Remove(context));
        }

        public T GetContext<T>() where T : class => contexts.OfType<T>().FirstOrDefault();

        private IDisposable Define<T>(string name, Property<T> property, PropertyMetadata metadata)
        {
            property.Define(name, this, metadata);
            properties.Add(name, property);
            return new Hook(() => properties.Remove(name));
        }

        private T Get<T>(string name) where T : class => properties.TryGetValue(name, out var property) ? property as T : null;
    }
}
