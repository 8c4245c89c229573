using System.Collections.Generic;
using UnityEngine;
using Velletra.Comm.Prop;

namespace Velletra.EngineConnector
{
    /// <summary>Knows which GameObject shows which session object.</summary>
    public class SessionObjectTracker
    {
        private readonly Dictionary<GameObject, PropertyId> ids = new Dictionary<GameObject, PropertyId>();

        public void Register(PropertyId id, GameObject go)
        {
            ids[go] = id;
        }

        /// <summary>The id of the object, or of its nearest registered parent; null when there is none.</summary>
        public PropertyId FindIdWithGameObject(GameObject go)
        {
            for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
                if (ids.TryGetValue(t.gameObject, out PropertyId id))
                    return id;
            return null;
        }
    }
}
