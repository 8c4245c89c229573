/*
 * A four-component float vector; XYZ drops w and returns the first three components as a Float3.
 * The properties are JsonIgnore'd, so System.Text.Json skips them.
 */
using System.Text.Json.Serialization;

namespace Velletra.Base.Math
{
    public struct Float4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Float4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        [JsonIgnore] public float X { get => x; set => x = value; }
        [JsonIgnore] public float Y { get => y; set => y = value; }
        [JsonIgnore] public float Z { get => z; set => z = value; }
        [JsonIgnore] public float W { get => w; set => w = value; }

        [JsonIgnore] public Float3 XYZ => new Float3(x, y, z);
    }
}
