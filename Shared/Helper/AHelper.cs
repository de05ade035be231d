namespace Shared.Helper
{
    using System;

    /// <summary>
    /// Helpers that the API models call.
    /// </summary>
    public static class AHelper
    {
        /// <summary>
        /// The current local time.
        /// </summary>
        public static DateTime NowDateTime()
        {
            return DateTime.Now;
        }
    }
}
