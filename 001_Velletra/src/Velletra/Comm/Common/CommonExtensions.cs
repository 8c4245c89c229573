using System;

namespace Velletra.Comm.Common
{
    public static class CommonExtensions
    {
        public static string ToDashedString(this Guid id) => id.ToString("D");

        public static bool HasValue(this string value) => !string.IsNullOrEmpty(value);

        public static long ToUnixTimeStampSeconds(this DateTime time) => new DateTimeOffset(time.ToUniversalTime()).ToUnixTimeSeconds();
    }
}
