using System;

namespace Velletra.Base.Core
{
    /// <summary>
    /// The clock read by time-outs and progress stamps.
    /// </summary>
    public static class DateTimeCache
    {
        public static DateTime UtcNow => DateTime.UtcNow;
    }
}
