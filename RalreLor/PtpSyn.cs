using System;

namespace RalreLor
{
    public static class PtpSyn
    {
        /// <summary>
        /// Now, in milliseconds since 1970-01-01 UTC (the T1..T4 stamps of the network time sync).
        /// </summary>
        public static long GetNowTimeTotalMilliseconds()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
