using System;

namespace Velletra.Comm.Common
{
    public static class CommonExtensions
    {
        public static string ToDashedString(this Guid id) => id.ToString("D");

        /// <summary>
        /// The Guid the text holds, or null when it holds none.
        /// </summary>
        public static Guid? StringToGuidN(this string value) => Guid.TryParse(value, out var id) ? id : null;

        public static bool HasValue(this string value) => !string.IsNullOrEmpty(value);

        public static long ToUnixTimeStampSeconds(this DateTime time) => new DateTimeOffset(time.ToUniversalTime()).ToUnixTimeSeconds();
    }
}
