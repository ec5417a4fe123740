using System;

namespace Core.Utils
{
    public static class Date
    {
        /// <summary>
        /// Now, in milliseconds since 1970 UTC.
        /// </summary>
        public static long GetEpochTimeMills()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
