/*
 * Small helpers for a tolerant float comparison and a vector difference.
 */
using UnityEngine;

namespace Velletra.EngineConnector
{
    public static partial class HelperFunctions
    {
        /// <summary>
        /// A difference exactly equal to eps still counts as equal.
        /// </summary>
        public static bool AlmostEquals(float a, float b, float eps) => System.Math.Abs(a - b) <= eps;

        public static Vector3 FromTo(Vector3 from, Vector3 to) => to - from;
    }
}
