// Stand-in for the Unity engine (UnityEngine): ray queries against the scene's box colliders,
// with the layer mask honoured; as in Unity, a ray does not hit a collider it starts inside.
using System.Linq;

namespace UnityEngine
{
    public static partial class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) =>
            SphereCastAll(ray.origin, 0, ray.direction, maxDistance, layerMask).Where(h => !h.collider.bounds.Contains(ray.origin)).ToArray();
    }
}
