namespace Velletra.EngineConnector.CameraSystem
{
    /// <summary>
    /// A strategy that writes straight into the live camera copy; the previous frame is not read.
    /// </summary>
    public abstract class ACameraMovementStrategyDirect : ICameraMovementStrategy
    {
        public MovementStrategyState Execute(CameraData current, CameraData last, float timestep)
        {
            return Execute(current, timestep);
        }

        public abstract MovementStrategyState Execute(CameraData outCamera, float timestep);
    }
}
