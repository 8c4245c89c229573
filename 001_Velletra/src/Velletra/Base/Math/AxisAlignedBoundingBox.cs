/*
 * A box given by its minimum and maximum corner points.
 */
namespace Velletra.Base.Math
{
    public class AxisAlignedBoundingBox
    {
        public Float3 min;
        public Float3 max;
    }
}
