/*
 * A one-shot strategy that moves the whole camera rig once by Distance along a chosen forward
 * direction, then returns Halt so the manager drops it. Because it has none of the camera-type
 * marker interfaces, the manager runs it in every camera mode.
 */
namespace Velletra.EngineConnector.CameraSystem
{
    public class FixedJump : ACameraMovementStrategyDirect
    {
        public SpatialCameraForwardSource src;
        public float Distance { get; set; }
        public bool Flat { get; set; } = true;
        
        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            // Any src value other than the three handled values moves nothing but still halts.
            if (src == SpatialCameraForwardSource.Default)
            {
                if (Flat)
                {
                    outCamera.MoveEyeForwardFlat(Distance);
                }
                else
                {
                    outCamera.MoveEyeForward(Distance);
                }
            }
            else if (src == SpatialCameraForwardSource.LeftCtrl)
            {
                if (Flat)
                {
                    // The cast relies on the manager always holding a SpatialCameraData.
                    outCamera.MoveEyeAlongVector((outCamera as SpatialCameraData).LeftCtrlFlatForward, Distance);
                }
                else
                {
                    outCamera.MoveEyeAlongVector((outCamera as SpatialCameraData).LeftCtrlForward, Distance);
                }
            }
            else if (src == SpatialCameraForwardSource.RightCtrl)
            {
                if (Flat)
                {
                    outCamera.MoveEyeAlongVector((outCamera as SpatialCameraData).RightCtrlFlatForward, Distance);
                }
                else
                {
                    outCamera.MoveEyeAlongVector((outCamera as SpatialCameraData).RightCtrlForward, Distance);
                }
            }
            return MovementStrategyState.Halt;
        }

        public override string ToString()
        {
            return $"Jump eye forward, Distance = {Distance}, Flat = {Flat}";
        }
    }
}
