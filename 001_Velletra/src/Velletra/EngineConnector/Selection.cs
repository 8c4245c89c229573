using System;
using System.Collections.Generic;
using UnityEngine;
using Velletra.Base.Settings;
using Velletra.Comm.Prop;

namespace Velletra.EngineConnector
{
    /// <summary>The objects selected in one input context.</summary>
    public class SelectionData
    {
        public List<PropertyId> Selected { get; } = new List<PropertyId>();

        public event Action SelectionChanged;

        /// <summary>Replaces the selection with the object; no object clears it.</summary>
        public void SelectObject(PropertyId id)
        {
            Selected.Clear();
            if (id != null)
                Selected.Add(id);
            SelectionChanged?.Invoke();
        }

        public void ToggleSelectionOfObject(PropertyId id)
        {
            if (id != null && !Selected.Remove(id))
                Selected.Add(id);
            SelectionChanged?.Invoke();
        }
    }

    public class SelectionModeState
    {
        /// <summary>Clicks select whole objects rather than their parts.</summary>
        public ISetting<bool> SelectingRootObjects { get; } = new Setting<bool>(true);
    }

    /// <summary>Marks the root GameObject of a session object.</summary>
    public class RootObjectIdentifier : MonoBehaviour
    {
        public ISetting<bool> Locked { get; } = new Setting<bool>(false);
    }

    public static class PropertyShortcuts
    {
        public static IReadonlySetting<bool> ObjectLocked(RootObjectIdentifier root) => root.Locked;
    }

    /// <summary>Marks a handle of the transform gizmo.</summary>
    public class GizmoHandler : MonoBehaviour { }

    /// <summary>Sends a click on this object to another object to select.</summary>
    public class SelectionRedirectionData : MonoBehaviour
    {
        public GameObject transformSelection;
        public GameObject materialSelection;
    }

    /// <summary>The beam of a VR controller; it points where the controller points.</summary>
    public class LocalBeamVisualizer : MonoBehaviour { }

    /// <summary>Marks a collider the camera cannot walk through.</summary>
    public class SolidSurface : MonoBehaviour { }
}
