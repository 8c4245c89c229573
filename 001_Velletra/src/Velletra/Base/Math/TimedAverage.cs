/*
 * Keeps a moving average of timed samples; old samples are discarded only when the average is
 * read.
 */
using System.Collections.Generic;
using System.Linq;

namespace Velletra.Base.Math
{
    /// <summary>The average of the samples taken within the last window of time.</summary>
    public class TimedAverage
    {
        private readonly long window;
        private readonly List<(long Time, float Value)> samples = new List<(long, float)>();

        public TimedAverage(long window)
        {
            this.window = window;
        }

        public void AddTimedData(long time, float value)
        {
            samples.Add((time, value));
        }

        public float GetCurrAverage(long time)
        {
            // Drops samples at or before time minus window. For example, with window 100 at time
            // 250, a sample at 150 is removed and one at 151 is kept. Removed samples stay gone
            // for later reads.
            samples.RemoveAll(s => s.Time <= time - window);
            // Zero when no sample remains.
            return samples.Count == 0 ? 0 : samples.Average(s => s.Value);
        }
    }
}
