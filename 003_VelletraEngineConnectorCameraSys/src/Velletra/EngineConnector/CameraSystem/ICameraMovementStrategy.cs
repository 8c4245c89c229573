namespace Velletra.EngineConnector.CameraSystem
{
    /// <summary>One step of camera movement, run by CameraDataManager once per frame.</summary>
    public interface ICameraMovementStrategy
    {
        MovementStrategyState Execute(CameraData current, CameraData last, float timestep);
    }

    // Marker interfaces: a strategy runs in the view types whose interfaces it implements, and in
    // every view when it implements none of them.
    public interface IOrthographicCameraMovementStrategy : ICameraMovementStrategy { }
    public interface IPerspectiveCameraMovementStrategy : ICameraMovementStrategy { }
    public interface IThirdPersonCameraMovementStrategy : ICameraMovementStrategy { }
    public interface IFollowerCameraMovementStrategy : ICameraMovementStrategy { }
}
