using System;

namespace Velletra.Base.Core
{
    public static class DateTimeCache
    {
        public static DateTime UtcNow => DateTime.UtcNow;
    }
}
