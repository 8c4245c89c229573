/*
 * A two-component float vector whose value lives in its public fields. The X and Y properties and
 * the derived vectors are marked JsonIgnore, so System.Text.Json skips them. Axis constants,
 * component splits and lifts into three dimensions come back as new values and leave this one
 * unchanged.
 */
using System.Text.Json.Serialization;

namespace Velletra.Base.Math
{
    public struct Float2
    {
        public float x;
        public float y;

        public Float2(float x, float y) { this.x = x; this.y = y; }

        [JsonIgnore] public float X { get => x; set => x = value; }
        [JsonIgnore] public float Y { get => y; set => y = value; }

        public static Float2 XAxis => new Float2(1, 0);
        public static Float2 YAxis => new Float2(0, 1);

        /// <summary>
        /// Puts x and y on the X and Z axes at zero height, undoing Float3.XZ for a point on the XZ
        /// plane.
        /// </summary>
        [JsonIgnore] public Float3 X0Y => new Float3(x, 0, y);
        [JsonIgnore] public Float3 XY0 => new Float3(x, y, 0);
        [JsonIgnore] public Float2 XComp => new Float2(x, 0);
        [JsonIgnore] public Float2 YComp => new Float2(0, y);

        public float Magnitude() => (float)System.Math.Sqrt(x * x + y * y);

        /// <summary>Unit vector in the same direction, or the fallback when the length is about zero.</summary>
        public Float2 SafeNormalize(Float2 fallback)
        {
            float m = Magnitude();
            // A zero vector, or one like (1e-7, 0), returns the fallback instead of dividing by a
            // near-zero length.
            return m > 1e-6f ? new Float2(x / m, y / m) : fallback;
        }

        public static Float2 operator -(Float2 a) => new Float2(-a.x, -a.y);
    }
}
