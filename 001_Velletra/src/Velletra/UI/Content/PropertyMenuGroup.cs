/*
 * Splits a live dictionary of properties into a regular list and an advanced list, each ordered by
 * identifier and then re-sorted by metadata Order, and exposes them as menu elements under
 * "Properties" and "AdvancedProperties". Both sorted lists report additions and removals to
 * PropAdded and PropRemoved. Those methods keep a per-property visibility that is true only when
 * the metadata's UiVisibility generator (true if there is none) and the content policy both allow
 * it. ResolveAllPropsVisSetting folds those values into AnyPropsVis, while the group and its
 * advanced section collapse through bound settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velletra.Base;
using Velletra.Base.Settings;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.Gen;
using Velletra.EngineConnector;
using UnityEngine;

namespace Velletra.UI.Content
{
    public class PropertyMenuGroup : MenuBindingsAttachment
    {
        /// <summary>
        /// Starts expanded; Setup collapses it for special group names, and it gates both
        /// HasRegularProperties and CanShowAdvancedProperties.
        /// </summary>
        private readonly Setting<bool> groupExpanded = new Setting<bool>(true);
        private readonly Setting<bool> advancedExpanded = new Setting<bool>(false);
        
        private NotifyDictionary<string, IProperty> advancedProps;
        
        /// <summary>
        /// Toggles rather than sets, so calling it on an already expanded group collapses it.
        /// </summary>
        public void ExpandGroup() => groupExpanded.Toggle();

        /// <summary>
        /// Keyed by property, filled in PropAdded and emptied in PropRemoved; the visibility map
        /// feeds AnyPropsVis, and the disposal map releases each property's hooks and policy
        /// handle.
        /// </summary>
        private Dictionary<IProperty, IReadonlySetting<bool>> allPropsVis = new Dictionary<IProperty, IReadonlySetting<bool>>();
        private Dictionary<IProperty, Action> allPropsDisposalActions = new Dictionary<IProperty, Action>();
        private ISetting<bool> anyPropsVisSetting = new Setting<bool>(false);
        
        public void Setup(PropertiesMenu propsMenu, IReadonlyNotifyDictionary<string, IProperty> notifyList, PropertiesMenu.PropertyGroupKey propertyGroupKey, bool isFromSubPart)
        {
            // Uses == false rather than ?? false, so a property whose metadata is null fails this
            // filter; the advanced filter below also rejects it, so such a property appears in
            // neither list.
            var nonAdvancedProps = new NotifyDictionaryFilterer<string, IProperty>(notifyList, (s, property) => property.BaseMeta.Value?.Advanced == false);
            nonAdvancedProps.DisposeOnDestroy(this);
            var nonAdvancedList = new NotifyDictionaryListMapper<string, IProperty, IProperty>(nonAdvancedProps.Result, (s, property) => property, (a, b) => string.Compare(a.Identifier, b.Identifier));
            nonAdvancedList.DisposeOnDestroy(this);
            
            // Missing metadata sorts as Order 200, so a property with Order 10 comes before one
            // that has no metadata.
            var nonAdvSorter = new NotifyListSorter<IProperty>(nonAdvancedList.Result,
                new OrderFunc<IProperty>((prop, other) =>
                {
                    float a = prop.BaseMeta.Value?.Order ?? 200;
                    return a.CompareTo(other.BaseMeta.Value?.Order ?? 200);
                }));
            nonAdvSorter.DisposeOnDestroy(this);
            
            // Each option carries a setting that tracks the property just before it in the sorted
            // list, and PropertyRootEditor receives that setting once the element is built.
            var sLines = new NotifyListTranslator<IProperty, PropertyMenuOption>(nonAdvSorter.Result, e => new PropertyMenuOption(e, propsMenu, new NotifyListPrevValueSetting<IProperty>(e, nonAdvSorter.Result)));
            sLines.DisposeOnDestroy(this);

            nonAdvSorter.Result.BindAll(PropAdded, PropRemoved);
            
            var advFiltered = new NotifyDictionaryFilterer<string, IProperty>(notifyList, (s, property) => property.BaseMeta.Value?.Advanced ?? false);
            advFiltered.DisposeOnDestroy(this);
            var advList = new NotifyDictionaryListMapper<string, IProperty, IProperty>(advFiltered.Result, (s, property) => property, (a, b) => string.Compare(a.Identifier, b.Identifier));
            advList.DisposeOnDestroy(this);
            
            var advSorter = new NotifyListSorter<IProperty>(advList.Result,
                new OrderFunc<IProperty>((prop, other) =>
                {
                    float a = prop.BaseMeta.Value?.Order ?? 200;
                    return a.CompareTo(other.BaseMeta.Value?.Order ?? 200);
                }));
            advSorter.DisposeOnDestroy(this);
            
            var aLines = new NotifyListTranslator<IProperty, PropertyMenuOption>(advSorter.Result, e => new PropertyMenuOption(e, propsMenu, new NotifyListPrevValueSetting<IProperty>(e, advSorter.Result)));
            aLines.DisposeOnDestroy(this);

            // Advanced properties feed the same visibility maps as regular ones, so AnyPropsVis
            // counts both lists.
            advSorter.Result.BindAll(PropAdded, PropRemoved);

            //We assume that the group name has not changed;
            var groupName =
                propertyGroupKey.InContainer.GetStringProperty("name").Current.Value.Value;
            
            
            // Example: category "Lights" with sub-part group "Lamp" gives "Lights - Lamp", which
            // IsSpecialGroup matches, so that group starts collapsed.
            var categoryName = propertyGroupKey.Category.Id ?? "";
            if (isFromSubPart && !string.IsNullOrEmpty(groupName))
                categoryName += $" - {groupName}";
            
            bools["AnyPropsVis"] = anyPropsVisSetting;
            
            strings["PropertyName"] = new Setting<string>(categoryName);
            
            if (IsSpecialGroup(categoryName))
                groupExpanded.Value = false;
            
            bool IsSpecialGroup(string groupName)
            {
                if (string.IsNullOrEmpty(groupName))
                    return false;
                
                Predicate<string> startsWith = prefix => groupName.StartsWith(prefix, StringComparison.Ordinal);
                
                // Switching on the first character limits each name to at most two ordinal prefix
                // checks; a name without the " - " suffix, such as plain "Lights", is not special.
                switch (groupName[0])
                {
                    case 'P':
                        return startsWith("Particles - ");
                    case 'A':
                        return startsWith("Animation - ") || startsWith("Audio - ");
                    case 'L':
                        return startsWith("Lights - ");
                    case 'H':
                        return startsWith("Hidden - ");
                    default:
                        return false;
                }
            }

            bools["AdvancedExpanded"] = advancedExpanded;
            changeableBools["AdvancedExpanded"] = advancedExpanded;
            
            // Label for the advanced toggle: "Less" while the section is expanded, "More" while it
            // is collapsed.
            strings["ExpandedMoreLessString"] = advancedExpanded.Translating(b => b ? "Less" : "More");

            // True only when the regular list is non-empty and the group is expanded; an empty
            // list hides the section even while the group is expanded.
            bools["HasRegularProperties"] = sLines.Result.CountSetting.Translating(c => c > 0).AndSetting(groupExpanded);
            
            bools["CanShowAdvancedProperties"] = aLines.Result.CountSetting.Translating(c => c > 0).AndSetting(groupExpanded);
            
            bools["GroupExpanded"] = groupExpanded;
            changeableBools["GroupExpanded"] = groupExpanded;
            
            elementLists["Properties"] = sLines.Result;
            elementLists["AdvancedProperties"] = aLines.Result;
        }

        private void PropAdded(IProperty prop)
        {
            // The policy key embeds the property identifier; the handle is tied to this
            // component's destruction as well as to the disposal action below.
            var policyHandle = RoleAndPermissionHelpers.EvaluateContentPolicy($"space:properties:{prop.Identifier}", prop.Container);
            policyHandle.DisposeOnDestroy(this);

            // Produces a new evaluator whenever the metadata changes, or null when there is no
            // UiVisibility generator.
            var visValueDyn = prop.BaseMeta.Translating(m => m?.UiVisibility != null ? new GeneratorLiveValueEvaluator<bool>(m.UiVisibility, new GeneratorContext(prop.Container)) : null);
            
            var vis = new Setting<bool>(true);

            IDisposable evalHook = null;
            IDisposable visHook = null;
            // On each metadata change the previous evaluator and its value hook are disposed
            // before the new one is bound, so only one evaluator drives vis at a time; with no
            // generator, vis resets to true.
            var metaHook = visValueDyn.Bind((n, o) =>
            {
                o?.Dispose();
                
                evalHook?.Dispose();
                evalHook = null;
                
                if (n != null)
                {
                    evalHook = n.CurrentValue.Bind(cv =>
                    {
                        vis.Value = cv;
                    });
                }
                else
                {
                    vis.Value = true;
                }
            });
            
            // Gathers every hook and handle for this property so that PropRemoved can release them
            // in one call.
            allPropsDisposalActions[prop] = () =>
            {
                visHook?.Dispose();
                metaHook?.Dispose();
                visValueDyn.Value?.Dispose();
                evalHook?.Dispose();
                policyHandle.Dispose();
            };

            // Visible only when both the generator result and the live policy value are true;
            // visHook recomputes AnyPropsVis whenever this combination changes.
            allPropsVis[prop] = vis.AndSetting(policyHandle.LiveValue);
            visHook = allPropsVis[prop].Bind(ResolveAllPropsVisSetting);
                
            // Recomputes immediately so AnyPropsVis reflects the new property without waiting for
            // a change notification.
            ResolveAllPropsVisSetting();
        }

        private void PropRemoved(IProperty prop)
        {
            // Unknown properties are ignored, and the maps shrink before the recompute, so
            // removing the last visible property drops AnyPropsVis to false.
            if (allPropsDisposalActions.ContainsKey(prop))
            {
                allPropsDisposalActions[prop]?.Invoke();
                allPropsDisposalActions.Remove(prop);
            }

            if (allPropsVis.ContainsKey(prop))
            {
                allPropsVis.Remove(prop);
            }
            
            ResolveAllPropsVisSetting();
        }

        private void ResolveAllPropsVisSetting()
        {
            // Any returns false on an empty map, so a group with no tracked properties reports
            // that none are visible.
            anyPropsVisSetting.Value = allPropsVis.Any(apv => apv.Value.Value);
        }

        /// <summary>
        /// One menu row per property, which becomes a PropertyRootEditor once its GameObject
        /// exists.
        /// </summary>
        private class PropertyMenuOption : IVelletraElement
        {
            public IProperty Prop;
            public NotifyListPrevValueSetting<IProperty> PrevProp;
            public PropertiesMenu PropsMenu;

            public PropertyMenuOption(IProperty prop, PropertiesMenu propsMenu, NotifyListPrevValueSetting<IProperty> prevProp)
            {
                Prop = prop;
                PropsMenu = propsMenu;
                PrevProp = prevProp;
            }

            public void ElementBuilt(GameObject element)
            {
                element.GetComponent<PropertyRootEditor>().Setup(Prop, PropsMenu, PrevProp);
            }

            /// <summary>
            /// Equality and the hash depend only on Prop, so two options for the same property
            /// compare equal regardless of their menu or previous-property setting.
            /// </summary>
            protected bool Equals(PropertyMenuOption other)
            {
                return Equals(Prop, other.Prop);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != this.GetType()) return false;
                return Equals((PropertyMenuOption)obj);
            }

            public override int GetHashCode()
            {
                return (Prop != null ? Prop.GetHashCode() : 0);
            }
        }
    }
}
