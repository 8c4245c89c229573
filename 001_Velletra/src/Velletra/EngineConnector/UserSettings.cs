namespace Velletra.EngineConnector
{
    /// <summary>The user's preferences; each setting is declared beside the code that reads it.</summary>
    public partial class UserSettings
    {
        public static UserSettings Instance { get; } = new UserSettings();
    }
}
