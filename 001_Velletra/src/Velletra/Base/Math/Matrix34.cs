namespace Velletra.Base.Math
{
    /// <summary>Three axis columns and a translation.</summary>
    public struct Matrix34
    {
        public Float3 a;
        public Float3 b;
        public Float3 c;
        public Float3 d;

        /// <summary>
        /// Left-handed look-at with Y up: a is the camera's right, b its up, and c points from the
        /// target back to the eye; d is the eye.
        /// </summary>
        public static Matrix34 LookAtLH(Float3 eye, Float3 target, Float3 up)
        {
            Float3 back = Float3.FromTo(target, eye).SafeNormalize(Float3.NegZAxis);
            Float3 right = Float3.Cross(up, -back).SafeNormalize(new Float3(1, 0, 0));
            return new Matrix34 { a = right, b = Float3.Cross(-back, right), c = back, d = eye };
        }
    }
}
