using UnityEngine;
using Velletra.EngineConnector.CameraSystem;

namespace Velletra.EngineConnector
{
    /// <summary>
    /// Copies where each controller's beam points into the spatial camera data every frame, so the
    /// movements that follow a controller's forward use its direction of that frame.
    /// </summary>
    public class ControllerForwardTracking : ACameraMovementStrategyDirect
    {
        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            var spatial = (SpatialCameraData)outCamera;
            var left = Singletons.LeftControllerContext().Get<LocalBeamVisualizer>();
            var right = Singletons.RightControllerContext().Get<LocalBeamVisualizer>();
            if (left)
            {
                spatial.LeftCtrlForward = left.transform.forward.ToFloat3();
                spatial.LeftCtrlFlatForward = Flat(left.transform.forward).ToFloat3();
            }
            if (right)
            {
                spatial.RightCtrlForward = right.transform.forward.ToFloat3();
                spatial.RightCtrlFlatForward = Flat(right.transform.forward).ToFloat3();
            }
            return MovementStrategyState.Continue;
        }

        private static Vector3 Flat(Vector3 forward) => new Vector3(forward.x, 0, forward.z).normalized;
    }
}
