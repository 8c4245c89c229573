// Stand-in for the Unity engine: Mathf's infinity constant.
namespace UnityEngine
{
    public static partial class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }
}
