// Stand-in for the Unity engine (UnityEngine): scene queries against the box colliders of the
// live GameObjects, with the layer mask honoured.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 normal;
        public Vector3 point;
        public float distance;
    }

    public static partial class Physics
    {
        internal static IEnumerable<Collider> CollidersIn(int layerMask) =>
            GameObject.scene.Where(g => g.activeSelf && (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();

        /// <summary>
        /// Sweeps a sphere along the direction and returns every collider it touches. A collider that
        /// the sphere already overlaps at the start gives distance 0, point zero and the reversed
        /// direction as normal, as Unity reports it.
        /// </summary>
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
            Vector3 dir = direction.normalized;
            var hits = new List<RaycastHit>();
            foreach (var c in CollidersIn(layerMask))
            {
                if (SweepSphere(c.bounds, origin, dir, radius, maxDistance, out RaycastHit hit))
                {
                    hit.collider = c;
                    hits.Add(hit);
                }
            }
            return hits.ToArray();
        }

        public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents) =>
            CollidersIn(-1).Where(c => c.bounds.Intersects(new Bounds(center, halfExtents * 2))).ToArray();

        /// <summary>Slab test of the ray against the box grown by the radius on every side.</summary>
        internal static bool SweepSphere(Bounds b, Vector3 origin, Vector3 dir, float radius, float maxDistance, out RaycastHit hit)
        {
            hit = new RaycastHit();
            if (b.SqrDistance(origin) <= radius * radius)
            {
                hit.normal = -dir;
                return true;
            }
            Vector3 min = b.min - Vector3.one * radius, max = b.max + Vector3.one * radius;
            float tNear = float.NegativeInfinity, tFar = float.PositiveInfinity;
            int axis = 0;
            float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return false;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                if (t1 > t2) (t1, t2) = (t2, t1);
                if (t1 > tNear) { tNear = t1; axis = i; }
                tFar = Math.Min(tFar, t2);
            }
            if (tNear > tFar || tNear < 0 || tNear > maxDistance) return false;
            float[] n = new float[3];
            n[axis] = d[axis] > 0 ? -1 : 1;
            hit.normal = new Vector3(n[0], n[1], n[2]);
            hit.distance = tNear;
            hit.point = b.ClosestPoint(origin + dir * tNear);
            return true;
        }
    }
}
