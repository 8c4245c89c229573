// Stand-in for the Unity engine (UnityEngine): capsule queries against the scene's box colliders,
// with the layer mask honoured. The distance from a moving segment to a box is convex in the
// travelled distance, so the first contact is found by a minimum search and a bisection.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static partial class Physics
    {
        /// <summary>
        /// Sweeps the capsule around the segment point1-point2 along the direction and returns every
        /// collider it touches. A collider overlapped at the start gives distance 0, point zero and
        /// the reversed direction as normal, as Unity reports it.
        /// </summary>
        public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
            Vector3 dir = direction.normalized;
            var hits = new List<RaycastHit>();
            foreach (var c in CollidersIn(layerMask))
            {
                Bounds b = c.bounds;
                Func<float, float> gap = t => (float)Math.Sqrt(b.SqrDistance(ClosestOnSegment(b, point1 + dir * t, point2 + dir * t))) - radius;
                if (gap(0) <= 0)
                {
                    hits.Add(new RaycastHit { collider = c, normal = -dir });
                    continue;
                }
                float hi = ArgMin(gap, 0, maxDistance), lo = 0;
                if (gap(hi) > 0)
                    continue;
                for (int i = 0; i < 40; i++)
                {
                    float mid = (lo + hi) / 2;
                    if (gap(mid) > 0) lo = mid; else hi = mid;
                }
                Vector3 onSegment = ClosestOnSegment(b, point1 + dir * hi, point2 + dir * hi);
                Vector3 onBox = b.ClosestPoint(onSegment);
                hits.Add(new RaycastHit { collider = c, distance = hi, point = onBox, normal = (onSegment - onBox).normalized });
            }
            return hits.ToArray();
        }

        public static Collider[] OverlapCapsule(Vector3 point0, Vector3 point1, float radius, int layerMask = -1) =>
            CollidersIn(layerMask).Where(c => c.bounds.SqrDistance(ClosestOnSegment(c.bounds, point0, point1)) <= radius * radius).ToArray();

        /// <summary>The point of the segment a-b nearest to the box.</summary>
        private static Vector3 ClosestOnSegment(Bounds b, Vector3 a, Vector3 end) =>
            a + (end - a) * ArgMin(s => b.SqrDistance(a + (end - a) * s), 0, 1);

        /// <summary>Ternary search for the minimum of a convex function on [lo, hi].</summary>
        private static float ArgMin(Func<float, float> f, float lo, float hi)
        {
            for (int i = 0; i < 60; i++)
            {
                float m1 = lo + (hi - lo) / 3, m2 = hi - (hi - lo) / 3;
                if (f(m1) <= f(m2)) hi = m2; else lo = m1;
            }
            return (lo + hi) / 2;
        }
    }
}
