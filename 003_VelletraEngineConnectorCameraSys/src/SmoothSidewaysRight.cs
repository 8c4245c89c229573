/*
 * Moves the rig right along the flattened Right axis by Speed * timestep every frame, and stays
 * active because it returns Continue.
 */
using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    public class SmoothSidewaysRight : ACameraMovementStrategyDirect
    {
        public float Speed { get; set; }

        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            float moveDist = Speed * timestep;
            outCamera.MoveEyeAlongVector(outCamera.FlattenedRight, moveDist);
            return MovementStrategyState.Continue;
        }

        public override string ToString()
        {
            return $"Move eye right, Speed = {Speed}";
        }
    }
}
