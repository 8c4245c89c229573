using Velletra.Base.Settings;

namespace Velletra.EngineConnector
{
    /// <summary>How the VR touch pad moves the user: teleporting, walking or flying, while held or from click to click.</summary>
    public enum VrMoveState
    {
        Teleport,
        WalkHeld,
        WalkClicked,
        FlyClicked,
        FlyHeld,
    }

    public partial class UserSettings
    {
        public ISetting<VrMoveState> VrMovementState { get; } = new Setting<VrMoveState>(VrMoveState.Teleport);

        /// <summary>Whether property editors show their advanced options.</summary>
        public ISetting<bool> ShowAdvancedPropertyOptions { get; } = new Setting<bool>(false);
    }
}
