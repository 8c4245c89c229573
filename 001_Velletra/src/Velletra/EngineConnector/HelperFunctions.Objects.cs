using UnityEngine;
using Velletra.Comm.Prop;

namespace Velletra.EngineConnector
{
    public static partial class HelperFunctions
    {
        /// <summary>The id of the root object that the id lies under: its first path segment.</summary>
        public static PropertyId ToRootId(this PropertyId id)
        {
            if (id == null)
                return null;
            var segments = id.Segments;
            return segments.Length == 0 ? PropertyId.Empty : new PropertyId(segments[0]);
        }

        /// <summary>The first component of type T on the object or on any of its parents.</summary>
        public static T GetComponentInAllParents<T>(this GameObject go) where T : class
        {
            for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
