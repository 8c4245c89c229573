using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    /// <summary>
    /// Implements all four marker interfaces, so the manager runs it under any current camera type.
    /// It switches the pose to orthographic and then halts.
    /// </summary>
    public class OrthographicCameraViewStrategy : ACameraMovementStrategyDirect, IOrthographicCameraMovementStrategy, IPerspectiveCameraMovementStrategy, 
        IThirdPersonCameraMovementStrategy, IFollowerCameraMovementStrategy
    {
        public float AzimuthRadians { get; set; }
        public float InclineRadians { get; set; }
        public float OrthoHeight { get; set; }

        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            outCamera.CamType = CameraType.Ortho;

            // A zero OrthoHeight means that the current ortho height is kept.
            if (!HelperFunctions.AlmostEquals(OrthoHeight, 0.0f, float.Epsilon))
            {
                outCamera.OrthoHeight = OrthoHeight;
            }
            // Recomputes distance and angles from the current eye before both angles are
            // overwritten.
            outCamera.MoveEyeWithoutMovingFocus(outCamera.EyePosition);
            outCamera.AzimuthRadians = AzimuthRadians;
            outCamera.InclineRadians = InclineRadians;
            return MovementStrategyState.Halt;
        }
    }
}
