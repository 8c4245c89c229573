using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Velletra.Base.Settings;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.Gen;
using Velletra.EngineConnector;

namespace Velletra.UI.Content
{
    /// <summary>
    /// The properties of the selected object: a PropertyMenuGroup per category of its container's
    /// properties, then per category of each sub-part's container. Properties without a category
    /// share a group whose category has no id.
    /// </summary>
    public class PropertiesMenu : MonoBehaviour
    {
        public class PropertyGroupKey
        {
            public PropertySetManager InContainer;
            public PropertyCategory Category;
        }

        private SelectionData followed;

        public List<PropertyMenuGroup> Groups { get; } = new List<PropertyMenuGroup>();

        /// <summary>Opens on the most recently selected object whenever the selection changes.</summary>
        public void Follow(SelectionData selection)
        {
            followed = selection;
            selection.SelectionChanged += OnSelectionChanged;
        }

        private void OnSelectionChanged()
        {
            var id = followed.Selected.LastOrDefault();
            Open(id == null ? null : Singletons.SessionController().Properties.SearchForContainer(id));
        }

        /// <summary>Shows the container's groups in place of those shown; no container just closes them.</summary>
        public void Open(PropertySetManager container)
        {
            foreach (var group in Groups)
                Destroy(group.gameObject);
            Groups.Clear();
            if (container != null)
                AddGroups(container, false);
        }

        private void AddGroups(PropertySetManager container, bool isFromSubPart)
        {
            var categories = container.Properties.Select(p => p.Value.BaseMeta.Value?.Category).GroupBy(c => c?.Id);
            foreach (var category in categories.Select(c => c.First() ?? new PropertyCategory(null)))
            {
                var properties = new NotifyDictionaryFilterer<string, IProperty>(container.Properties, (name, p) => p.BaseMeta.Value?.Category?.Id == category.Id);
                var group = new GameObject($"{category.Id} properties").AddComponent<PropertyMenuGroup>();
                properties.DisposeOnDestroy(group);
                group.Setup(this, properties.Result, new PropertyGroupKey { InContainer = container, Category = category }, isFromSubPart);
                Groups.Add(group);
            }
            foreach (var child in container.Children)
                AddGroups(child, true);
        }

        private void OnDestroy()
        {
            if (followed != null)
                followed.SelectionChanged -= OnSelectionChanged;
            Open(null);
        }
    }

    /// <summary>The editor of one property row, with the property shown just above it.</summary>
    public class PropertyRootEditor : MonoBehaviour
    {
        public IProperty Property { get; private set; }
        public PropertiesMenu Menu { get; private set; }
        public NotifyListPrevValueSetting<IProperty> PreviousProperty { get; private set; }

        public void Setup(IProperty property, PropertiesMenu menu, NotifyListPrevValueSetting<IProperty> previousProperty)
        {
            Property = property;
            Menu = menu;
            PreviousProperty = previousProperty;
            GetComponent<PropertyGeneratorEditor>().Setup(new GeneratorEditingModel(), changed => { }, 0, property.Container);
        }
    }
}
