using UnityEngine;
using Velletra.Comm.Prop;
using Velletra.EngineConnector;

namespace Velletra.InterfaceConnector
{
    /// <summary>The context menu of one object.</summary>
    public class ObjectContextMenu
    {
        public GameObject Target;
        public PropertyId ObjectId;
        public bool ForSelection;
    }

    public static class ContextMenuHelpers
    {
        /// <summary>The menu for the object; none when no object is given.</summary>
        public static ObjectContextMenu GetObjectContextMenu(IContextAccessor c, GameObject target, bool forSelection) =>
            target == null ? null : new ObjectContextMenu
            {
                Target = target,
                ObjectId = Singletons.SessionObjectTracker().FindIdWithGameObject(target),
                ForSelection = forSelection
            };
    }
}
