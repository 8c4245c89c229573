/*
 * Sets the RPG incline, Offset, type and a 0.01 distance once, leaving azimuth and focus
 * unchanged. All markers let it run under any type.
 */
using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    public class ThirdPersonRPGCameraViewStrategy : ACameraMovementStrategyDirect, IPerspectiveCameraMovementStrategy, 
        IOrthographicCameraMovementStrategy, IThirdPersonCameraMovementStrategy, IFollowerCameraMovementStrategy
    {
        public float InclineRadians { get; set; }
        public Float3 Offset { get; set; }

        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            outCamera.InclineRadians = InclineRadians;
            outCamera.CamType = CameraType.ThirdPersonRPG;
            outCamera.Offset = Offset;
            outCamera.Distance = 0.01f;
            return MovementStrategyState.Halt;
        }
    }
}
