using System.Collections.Generic;
using UnityEngine;
using Velletra.Comm.Prop;

namespace Velletra.EngineConnector
{
    /// <summary>The session id of each engine object the object loader has loaded.</summary>
    public class SessionObjectTracker
    {
        private readonly Dictionary<GameObject, PropertyId> ids = new();

        public void Track(GameObject gameObject, PropertyId id) => ids[gameObject] = id;

        /// <summary>Null for an object that was never loaded.</summary>
        public PropertyId FindIdWithGameObject(GameObject gameObject) =>
            gameObject != null && ids.TryGetValue(gameObject, out var id) ? id : null;
    }
}
