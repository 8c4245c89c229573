/*
 * Linear blend: t=0 gives a, t=1 gives b, and any other t extrapolates.
 */
namespace Velletra.Base.Math
{
    public static class Interp
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * t;
        public static Float3 Lerp(Float3 a, Float3 b, float t) => a + (b - a) * t;
    }
}
