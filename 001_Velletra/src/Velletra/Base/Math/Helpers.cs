/*
 * Scalar helpers that clamp to a range or to 0..1, and place a value within a range.
 */
namespace Velletra.Base.Math
{
    public static class Helpers
    {
        /// <summary>
        /// NaN fails both comparisons and comes back unchanged.
        /// </summary>
        public static float Saturate(float v) => v < 0 ? 0 : v > 1 ? 1 : v;

        /// <summary>Where v lies between min (0) and max (1), not clamped.</summary>
        public static float ThroughRange(float min, float max, float v) => (v - min) / (max - min);

        public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
        public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
    }
}
