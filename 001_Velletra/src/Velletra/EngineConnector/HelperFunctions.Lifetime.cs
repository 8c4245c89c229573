namespace Velletra.EngineConnector
{
    public static partial class HelperFunctions
    {
        /// <summary>True for a null reference and for an object the engine has destroyed.</summary>
        public static bool NullOrDestroyed(this UnityEngine.Object obj) => !obj;
    }
}
