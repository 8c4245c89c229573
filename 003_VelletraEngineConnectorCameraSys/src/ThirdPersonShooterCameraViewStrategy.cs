/*
 * Sets the shooter incline, Offset, type and a 0.01 distance once, leaving azimuth and focus
 * unchanged. All markers let it run under any type.
 */
using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    public class ThirdPersonShooterCameraViewStrategy : ACameraMovementStrategyDirect, IPerspectiveCameraMovementStrategy, 
        IOrthographicCameraMovementStrategy, IThirdPersonCameraMovementStrategy, IFollowerCameraMovementStrategy
    {
        public float InclineRadians { get; set; }
        public Float3 Offset { get; set; }

        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            outCamera.Offset = Offset;
            outCamera.InclineRadians = InclineRadians;
            outCamera.CamType = CameraType.ThirdPersonShooter;
            outCamera.Distance = 0.01f;

            return MovementStrategyState.Halt;
        }
    }
}
