/*
 * Extension methods convert engine vectors, bounds and colours to and from the program's math
 * types, component by component.
 */
using UnityEngine;
using Velletra.Base.Math;

namespace Velletra.EngineConnector
{
    public static class TypeConverters
    {
        public static Vector3 ToVec3(this Float3 f) => new Vector3(f.X, f.Y, f.Z);
        public static Float3 ToFloat3(this Vector3 v) => new Float3(v.x, v.y, v.z);

        /// <summary>
        /// Centre is the corners' midpoint and size is their span: min (0,0,0) and max (2,4,6) give
        /// centre (1,2,3) and size (2,4,6).
        /// </summary>
        public static Bounds ToBounds(this AxisAlignedBoundingBox box) =>
            new Bounds(((box.min + box.max) * 0.5f).ToVec3(), (box.max - box.min).ToVec3());

        public static Color4F ToColor4F(this Color c) => new Color4F(c.r, c.g, c.b, c.a);
        public static Color ToColor(this Color4F c) => new Color(c.r, c.g, c.b, c.a);
    }
}
