/*
 * Holds one progress report (mode, value and timestamp), built directly or from a ProgressUpdate,
 * and can be rescaled into a sub-range of a larger task.
 */
using System;
using Velletra.Base.Collections;
using Velletra.Base.Core;
using Velletra.Base.ProcessSys;

namespace Velletra.Comm.Comm
{
    public class ProgressObject
    {
        public float Progress;
        public DateTime Time;

        public enum ProgressMode
        {
            Failed,
            Converting,
            Uploading,
            Downloading,
            Decrypting,
            Finished,
            Waiting,
            Processing,
            Loading,
            Fetching,
            Building,
            Queued
        }

        /// <summary>
        /// A parameterless instance starts in Converting, with Time left at default(DateTime).
        /// </summary>
        public ProgressMode Mode = ProgressMode.Converting;

        public ProgressObject() { }

        public ProgressObject(ProgressMode mode, float prog)
        {
            Mode = mode;
            Progress = prog;
            Time = DateTimeCache.UtcNow;
        }

        public ProgressObject(ProgressMode mode, float prog, DateTime time)
        {
            Mode = mode;
            Progress = prog;
            Time = time;
        }

        public ProgressObject(ProgressUpdate pd)
        {
            // When the update's message does not parse to a mode name, the null result falls back
            // to Loading.
            Mode = Parse.ParseEnum<ProgressMode>(pd.message) ?? ProgressMode.Loading;
            Progress = pd.progress;
            Time = DateTimeCache.UtcNow;
        }

        public ProgressObject AsPartial(float startsAt, float endsAt)
        {
            // Maps this stage's progress into its slice of the overall task and keeps mode and
            // time. For example, startsAt 0.5, endsAt 1.0 and Progress 0.4 give 0.5 + 0.5 * 0.4 =
            // 0.7.
            return new ProgressObject(Mode, startsAt + (endsAt - startsAt) * Progress, Time);
        }
    }
}
