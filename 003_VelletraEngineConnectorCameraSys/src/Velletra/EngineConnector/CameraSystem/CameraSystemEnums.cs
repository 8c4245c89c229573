namespace Velletra.EngineConnector.CameraSystem
{
    public enum MovementStrategyState
    {
        Halt,
        Continue,
        // A finished movement ends its strategy in the manager just as Halt does.
        MovementComplete = Halt,
    }

    public enum CameraType
    {
        ThirdPersonShooter,
        ThirdPersonRPG,
        Perspective,
        Ortho,
        Following,
    }

    /// <summary>Which forward a movement follows: the eye's or a controller's.</summary>
    public enum SpatialCameraForwardSource
    {
        Default,
        LeftCtrl,
        RightCtrl,
        EyeForward = Default,
        LeftControllerForward = LeftCtrl,
        RightControllerForward = RightCtrl,
    }

    public enum VrTurnState
    {
        Continuous,
        Turn15,
        Turn30,
        Turn45,
        Turn60,
        Turn75,
        Turn90,
    }
}
