using UnityEngine;

namespace Velletra.EngineConnector
{
    /// <summary>A component on a VR controller, acting in that controller's input context.</summary>
    public class ControllerAttachment : MonoBehaviour
    {
        public IContextAccessor Context { get; set; }
    }
}
