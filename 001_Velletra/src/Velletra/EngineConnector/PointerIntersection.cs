using System;
using System.Linq;
using UnityEngine;

namespace Velletra.EngineConnector
{
    public class PointerRaycastResult
    {
        public float HitDistance;
        public Vector3 HitNormal;
        public Vector3 HitPoint;
        public GameObject HitObject;
    }

    public static class PointerIntersection
    {
        /// <summary>
        /// The nearest hit along the ray, moved by the origin offset, within the distance; hits on
        /// the ignored object and those the skip filter returns true for are passed over. Null when
        /// nothing is hit.
        /// </summary>
        public static PointerRaycastResult PointerRaycast(Ray ray, Vector3 originOffset, int layerMask, float maxDistance, GameObject ignoredObject, Func<Collider, bool> skipHit)
        {
            var hit = Physics.RaycastAll(new Ray(ray.origin + originOffset, ray.direction), maxDistance, layerMask)
                .Where(h => h.collider.gameObject != ignoredObject && (skipHit == null || !skipHit(h.collider)))
                .OrderBy(h => h.distance).ToList();
            return hit.Count == 0 ? null : new PointerRaycastResult
            {
                HitDistance = hit[0].distance,
                HitNormal = hit[0].normal,
                HitPoint = hit[0].point,
                HitObject = hit[0].collider.gameObject
            };
        }
    }
}
