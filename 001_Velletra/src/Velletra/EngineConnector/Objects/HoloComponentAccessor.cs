using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Velletra.EngineConnector.Objects
{
    /// <summary>Sits on a loaded object's root and knows the content id of each of its engine objects.</summary>
    public class HoloComponentAccessor : MonoBehaviour
    {
        public IdComponentMap IdComponents { get; } = new IdComponentMap();
    }

    public class IdComponentMap
    {
        private readonly Dictionary<string, UnityEngine.Object> byId = new();

        public IEnumerable<KeyValuePair<string, UnityEngine.Object>> Entries => byId;

        public void Register(string id, UnityEngine.Object component) => byId[id] = component;

        public IEnumerable<string> GetByObject(UnityEngine.Object component) => byId.Where(e => e.Value == component).Select(e => e.Key);
    }
}
