using Velletra.Base.Settings;

namespace Velletra.EngineConnector
{
    public partial class UserSettings
    {
        public ISetting<bool> InteractionsEnabled { get; } = new Setting<bool>(true);

        /// <summary>Walking speed in metres per second.</summary>
        public ISetting<float> WalkSpeed { get; } = new Setting<float>(2f);

        /// <summary>How many times faster the camera walks while Shift is held.</summary>
        public ISetting<float> ShiftDownSpeed { get; } = new Setting<float>(3f);
    }
}
