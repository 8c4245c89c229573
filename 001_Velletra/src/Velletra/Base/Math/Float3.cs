using System.Text.Json.Serialization;

namespace Velletra.Base.Math
{
    /// <summary>
    /// A point or direction. Polar form: azimuth turns around Y starting from +Z towards +X, and
    /// incline lifts towards +Y; FromPolar and CalculateTheta / CalculatePsi invert each other.
    /// </summary>
    public struct Float3
    {
        public float x;
        public float y;
        public float z;

        public Float3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        [JsonIgnore] public float X { get => x; set => x = value; }
        [JsonIgnore] public float Y { get => y; set => y = value; }
        [JsonIgnore] public float Z { get => z; set => z = value; }

        public static Float3 Origin => new Float3(0, 0, 0);
        public static Float3 YAxis => new Float3(0, 1, 0);
        public static Float3 NegZAxis => new Float3(0, 0, -1);

        [JsonIgnore] public Float2 XZ => new Float2(x, z);

        public float Magnitude() => (float)System.Math.Sqrt(x * x + y * y + z * z);

        /// <summary>Unit vector in the same direction, or the fallback when the length is about zero.</summary>
        public Float3 SafeNormalize(Float3 fallback)
        {
            float m = Magnitude();
            return m > 1e-6f ? this * (1 / m) : fallback;
        }

        public static Float3 Cross(Float3 a, Float3 b) => new Float3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static Float3 FromTo(Float3 from, Float3 to) => to - from;

        public static Float3 FromPolar(float azimuth, float incline, float distance)
        {
            float flat = distance * (float)System.Math.Cos(incline);
            return new Float3(flat * (float)System.Math.Sin(azimuth), distance * (float)System.Math.Sin(incline), flat * (float)System.Math.Cos(azimuth));
        }

        /// <summary>Incline of the vector above the XZ plane.</summary>
        public static float CalculatePsi(Float3 v) => (float)System.Math.Atan2(v.y, v.XZ.Magnitude());

        /// <summary>Azimuth of the vector around Y.</summary>
        public static float CalculateTheta(Float3 v) => (float)System.Math.Atan2(v.x, v.z);

        public static Float3 operator +(Float3 a, Float3 b) => new Float3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Float3 operator -(Float3 a, Float3 b) => new Float3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Float3 operator -(Float3 a) => new Float3(-a.x, -a.y, -a.z);
        public static Float3 operator *(Float3 a, float d) => new Float3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }
}
