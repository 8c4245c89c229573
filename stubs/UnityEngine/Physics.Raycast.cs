// Stand-in for the Unity engine (UnityEngine): ray queries against the scene's box colliders,
// with the layer mask honoured.
namespace UnityEngine
{
    public static partial class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) =>
            SphereCastAll(ray.origin, 0, ray.direction, maxDistance, layerMask);
    }
}
