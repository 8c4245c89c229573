/*
 * A continuous strategy that moves the rig by Speed * timestep each frame along the chosen forward
 * direction. It returns Continue, so it stays active until RemoveStrategy takes it out. It has no
 * marker interfaces and runs in every camera mode.
 */
using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    public class SmoothForward : ACameraMovementStrategyDirect
    {
        public SpatialCameraForwardSource src;
        public float Speed { get; set; }
        public bool Flat { get; set; } = true;
        
        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            // The timestep is the smoothed step, clamped to 0.001..0.06, that the manager passes
            // in. Example: Speed 2 with a timestep of 0.016 moves 0.032 per frame.
            float moveDist = Speed * timestep;
            
            if (src == SpatialCameraForwardSource.Default)
            {
                if (Flat)
                {
                    outCamera.MoveEyeForwardFlat(moveDist);
                }
                else
                {
                    outCamera.MoveEyeForward(moveDist);
                }
            }
            else if (src == SpatialCameraForwardSource.LeftCtrl)
            {
                if (Flat)
                {
                    // The cast depends on the manager holding a SpatialCameraData.
                    outCamera.MoveEyeAlongVector((outCamera as SpatialCameraData).LeftCtrlFlatForward, moveDist);
                }
                else
                {
                    outCamera.MoveEyeAlongVector((outCamera as SpatialCameraData).LeftCtrlForward, moveDist);
                }
            }
            else if (src == SpatialCameraForwardSource.RightCtrl)
            {
                if (Flat)
                {
                    outCamera.MoveEyeAlongVector((outCamera as SpatialCameraData).RightCtrlFlatForward, moveDist);
                }
                else
                {
                    outCamera.MoveEyeAlongVector((outCamera as SpatialCameraData).RightCtrlForward, moveDist);
                }
            }
            
            return MovementStrategyState.Continue;
        }

        public override string ToString()
        {
            return $"Move eye forward, Speed = {Speed}, Flat = {Flat}";
        }
    }
}
