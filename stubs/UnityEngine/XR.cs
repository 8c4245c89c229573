// Stand-in for the Unity engine's XR input (UnityEngine.XR): the tracked controllers by node and the
// values of their features, which the host sets the way a player would touch and press a
// controller's touch pad.
using System.Collections.Generic;

namespace UnityEngine.XR
{
    public enum XRNode
    {
        LeftHand = 4,
        RightHand = 5,
    }

    public struct InputFeatureUsage<T>
    {
        public string name;
        public InputFeatureUsage(string usageName) { name = usageName; }
    }

    public static class CommonUsages
    {
        public static readonly InputFeatureUsage<Vector2> primary2DAxis = new InputFeatureUsage<Vector2>("Primary2DAxis");
        public static readonly InputFeatureUsage<bool> primary2DAxisClick = new InputFeatureUsage<bool>("Primary2DAxisClick");
        public static readonly InputFeatureUsage<bool> primary2DAxisTouch = new InputFeatureUsage<bool>("Primary2DAxisTouch");
    }

    public struct InputDevice
    {
        private static readonly Dictionary<(XRNode, string), object> values = new Dictionary<(XRNode, string), object>();
        private readonly XRNode node;

        internal InputDevice(XRNode node) { this.node = node; }

        public bool TryGetFeatureValue(InputFeatureUsage<bool> usage, out bool value) => TryGet(usage, out value);
        public bool TryGetFeatureValue(InputFeatureUsage<Vector2> usage, out Vector2 value) => TryGet(usage, out value);

        /// <summary>Sets what the feature reads from now on; the host plays the player.</summary>
        public void SetFeatureValue<T>(InputFeatureUsage<T> usage, T value) => values[(node, usage.name)] = value;

        private bool TryGet<T>(InputFeatureUsage<T> usage, out T value)
        {
            bool found = values.TryGetValue((node, usage.name), out object stored);
            value = found ? (T)stored : default;
            return found;
        }
    }

    public static class InputDevices
    {
        public static InputDevice GetDeviceAtXRNode(XRNode node) => new InputDevice(node);
    }
}
