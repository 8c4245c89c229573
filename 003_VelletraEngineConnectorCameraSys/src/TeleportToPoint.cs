/*
 * Moves the eye to PointToJumpTo once, keeping Distance and the angles, and then halts.
 */
using Velletra.Base.Math;
using UnityEngine;

namespace Velletra.EngineConnector.CameraSystem
{
    public class TeleportToPoint : ACameraMovementStrategyDirect
    {
        public Vector3 PointToJumpTo { get; set; }

        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            outCamera.SetCameraPosition(PointToJumpTo.ToFloat3(), outCamera.Distance);
            return MovementStrategyState.Halt;
        }

        public override string ToString()
        {
            return $"Jumping camera to ({PointToJumpTo})";
        }
    }
}
