/*
 * Adds azimuth and incline deltas once, which swings the eye around a fixed focus. The manager's
 * Constrain later clamps the incline.
 */
using Velletra.Base.Math;
using UnityEngine;

namespace Velletra.EngineConnector.CameraSystem
{
    /// <summary>
    /// Lacks IFollowerCameraMovementStrategy, so under the Following type the manager removes it
    /// without running it.
    /// </summary>
    public class RotateAroundFocusCameraMovement : ACameraMovementStrategyDirect, IThirdPersonCameraMovementStrategy, IOrthographicCameraMovementStrategy, IPerspectiveCameraMovementStrategy
    {
        public float AzimuthRadians { get; set; }
        public float InclineRadians { get; set; }

        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            outCamera.AzimuthRadians += AzimuthRadians;
            outCamera.InclineRadians += InclineRadians;
            return MovementStrategyState.Halt;
        }

        public override string ToString()
        {
            return $"Rotate Around Focus by ({AzimuthRadians}/{InclineRadians})";
        }
    }
}
