using System;

namespace net.telnomex.app.rpc.android
{
    /// <summary>
    /// Conversions for values the game server sends in Java form.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// A Java time (milliseconds since 1970-01-01 UTC) as a local DateTime.
        /// </summary>
        public static DateTime JavaLongToCSharpLong(long javaMillis)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(javaMillis).LocalDateTime;
        }
    }
}
