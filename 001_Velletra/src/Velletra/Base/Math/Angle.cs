namespace Velletra.Base.Math
{
    public static class Angle
    {
        public static float DegreesToRadians(float degrees) => degrees * (float)System.Math.PI / 180f;
        public static float RadiansToDegrees(float radians) => radians * 180f / (float)System.Math.PI;

        /// <summary>The angle plus whole turns, so that it lies within pi of the reference.</summary>
        public static float GetAngleWithinPiOf(float angle, float reference)
        {
            float turn = 2 * (float)System.Math.PI;
            return angle + turn * (float)System.Math.Round((reference - angle) / turn);
        }
    }
}
