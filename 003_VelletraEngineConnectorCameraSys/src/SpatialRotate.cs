/*
 * Turns the rig rotation either continuously or by one snap step. Continuous mode returns
 * Continue, while snap mode applies one turn and returns Halt so the manager drops it.
 */
using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    public class SpatialRotate : ACameraMovementStrategyDirect
    {
        public VrTurnState DegreesToTurn { get; set; }
        /// <summary>
        /// Turn Right if True, vice versa
        /// </summary>
        public bool TurnRight = true;
        
        public override MovementStrategyState Execute(CameraData outCamera, float timestep)
        {
            // Turning left negates every amount.
            float directionFlag = TurnRight ? 1.0f : -1.0f;
            
            if (DegreesToTurn == VrTurnState.Continuous) 
            {
                // Turns at 45 degrees per second, so a 0.02 step turns 0.9 degrees.
                float continuousAmount = 45f * timestep * directionFlag;
                (outCamera as SpatialCameraData).CameraRigRotation += continuousAmount;
                return MovementStrategyState.Continue;
            }
            
            // Stays at 45 for any state that matches none of the checks below. Example: Turn30
            // with TurnRight false adds -30.
            float turnDegrees = 45.0f;
            if (DegreesToTurn == VrTurnState.Turn15)
            {
                turnDegrees = 15.0f;
            }
            if (DegreesToTurn == VrTurnState.Turn30)
            {
                turnDegrees = 30.0f;
            }
            if (DegreesToTurn == VrTurnState.Turn45)
            {
                turnDegrees = 45.0f;
            }
            if (DegreesToTurn == VrTurnState.Turn60)
            {
                turnDegrees = 60.0f;
            }
            if (DegreesToTurn == VrTurnState.Turn75)
            {
                turnDegrees = 75.0f;
            }
            if (DegreesToTurn == VrTurnState.Turn90)
            {
                turnDegrees = 90.0f;
            }
            
            (outCamera as SpatialCameraData).CameraRigRotation += (turnDegrees * directionFlag);
            return MovementStrategyState.Halt;
        }

        public override string ToString()
        {
            return $"Rotate Around Eye by ({DegreesToTurn}), Turn Right = {TurnRight}";
        }
    }
}
