/*
 * Adds DegreesToTurn to the rig rotation once and halts. Having no type marker interfaces, it runs
 * in every camera mode.
 */
using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    public class FixedRotate : ACameraMovementStrategyDirect
    {
        public float DegreesToTurn { get; set; }

        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            (outCamera as SpatialCameraData).CameraRigRotation += DegreesToTurn;
            return MovementStrategyState.Halt;
        }

        public override string ToString()
        {
            return $"Rotate Around Eye by ({DegreesToTurn})";
        }
    }
}
