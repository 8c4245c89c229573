/*
 * Switches to a perspective view with the default incline and offset and a 0.01 distance, keeping
 * azimuth and focus. Its marker interfaces let it run under any type.
 */
using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    public class PerspectiveCameraViewStrategy : ACameraMovementStrategyDirect, IOrthographicCameraMovementStrategy, IPerspectiveCameraMovementStrategy, 
        IThirdPersonCameraMovementStrategy, IFollowerCameraMovementStrategy
    {
        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            outCamera.InclineRadians = CameraData.Default.InclineRadians;
            outCamera.Distance = 0.01f;
            outCamera.CamType = CameraType.Perspective;
            outCamera.Offset = CameraData.Default.Offset;
            return MovementStrategyState.Halt;
        }
    }
}
