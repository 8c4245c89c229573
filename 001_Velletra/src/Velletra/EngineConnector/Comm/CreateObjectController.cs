using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Velletra.Comm.Prop;
using Velletra.EngineConnector.Objects;

namespace Velletra.EngineConnector.Comm
{
    /// <summary>
    /// Loads the scene's objects into the session: each object gets a property container below its
    /// root object's container, an id in the object tracker and a creation time on the session clock.
    /// A root's content assets (its HoloComponentAccessor ids) become containers that links point at.
    /// </summary>
    public class CreateObjectController
    {
        private readonly PropertySetManager session;
        private readonly Dictionary<PropertyId, double> createTimes = new();
        private readonly HashSet<IPropertyBoundComponent> setUp = new();
        private int objectCount;

        public CreateObjectController(PropertySetManager session)
        {
            this.session = session;
        }

        public double GetCreateTimeOfId(PropertyId id) => createTimes[id];

        /// <summary>Sets up every property-bound component in the scene that is not set up yet, and returns them.</summary>
        public List<IPropertyBoundComponent> SetUpPropertyBoundComponents()
        {
            var components = Object.FindObjectsOfType<MonoBehaviour>().OfType<IPropertyBoundComponent>().Where(setUp.Add).ToList();
            foreach (var component in components)
                component.Setup(LoadObject(((Component)component).gameObject));
            return components;
        }

        private PropertySetManager LoadObject(GameObject gameObject)
        {
            var root = gameObject.transform;
            while (root.parent != null)
                root = root.parent;
            var rootContainer = ContainerOf(root.gameObject, session);
            return root.gameObject == gameObject ? rootContainer : ContainerOf(gameObject, rootContainer);
        }

        private PropertySetManager ContainerOf(GameObject gameObject, PropertySetManager parent)
        {
            var tracker = Singletons.SessionObjectTracker();
            var id = tracker.FindIdWithGameObject(gameObject);
            // An id found on a parent is the parent's: a part below it gets its own container.
            if (id != null && !id.Equals(tracker.FindIdWithGameObject(gameObject.transform.parent?.gameObject)))
                return session.SearchForContainer(id);

            var container = new PropertySetManager($"{PropertyId.SanitizePropertyPathName(gameObject.name)}-{++objectCount}", parent);
            tracker.Register(container.AbsoluteId, gameObject);
            createTimes[container.AbsoluteId] = Time.time;
            if (parent == session)
            {
                var accessor = gameObject.GetComponent<HoloComponentAccessor>() ?? gameObject.AddComponent<HoloComponentAccessor>();
                foreach (var asset in accessor.IdComponents.Entries)
                    new PropertySetManager(asset.Key, container).AddContext(asset.Value);
            }
            return container;
        }
    }
}
