using System;
using Velletra.Comm.Prop.Gen;

namespace Velletra.Comm.Prop.ScalarProp
{
    public class ScalarGeneratorConst : IGenerator<double>
    {
        private readonly double value;

        public ScalarGeneratorConst(double value)
        {
            this.value = value;
        }

        public double Evaluate() => value;
    }

    /// <summary>
    /// A playback position: Time when it started, moving at Speed while Playing. Given the moment it
    /// started and a clock, it evaluates to where playback has got to since then.
    /// </summary>
    public class ScalarGeneratorPlaybackBasic : IGenerator<double>
    {
        private readonly double startedAt;
        private readonly Func<double> clock;

        public ScalarGeneratorPlaybackBasic(bool playing, double time, double speed) : this(playing, time, speed, 0, null) { }

        public ScalarGeneratorPlaybackBasic(bool playing, double time, double speed, double startedAt, Func<double> clock)
        {
            Playing = playing;
            Time = time;
            Speed = speed;
            this.startedAt = startedAt;
            this.clock = clock;
        }

        public bool Playing { get; }
        public double Time { get; }
        public double Speed { get; }

        public double Evaluate() => Playing && clock != null ? Time + (clock() - startedAt) * Speed : Time;
    }
}
