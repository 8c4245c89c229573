using Velletra.Base.Math;

namespace Velletra.Comm.Comm.LocalTypes
{
    /// <summary>How an object is highlighted for everyone: two colours pulsing at Speed, rising, holding and fading in seconds.</summary>
    public class PartHighlightDataLive
    {
        public Color4F PrimaryColor { get; set; }
        public Color4F SecondaryColor { get; set; }
        public float RiseTime { get; set; }
        public float HoldTime { get; set; }
        public float FallTime { get; set; }
        public float Speed { get; set; }
    }
}
