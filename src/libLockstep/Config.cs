/*
 * Process-wide static settings, all mutable at run time, read by the SDK's connection and timing
 * code.
 */
using System;

namespace libLockstep
{
    public class Config
    {
        public static Int16 PROJECT_ID = 1;
        public static string CENTER_SERVER_IP = string.Empty;
        public static int CENTER_SERVER_PORT;
        public static byte FRAME_RATE = 30;
        /// <summary>
        /// At 30 frames per second this is about 0.0333 s.
        /// </summary>
        public static double FRAME_TIME { get { return 1.0 / FRAME_RATE; } }
        public static UInt16 MIN_FRAME_BUFFER_SIZE = 3;
        public static Boolean ENABLE_BUFFERING = true;
        public static Boolean NEED_PING_TEST = true;
        public static Boolean ENABLE_DEBUG;
        /// <summary>
        /// Integer division truncates: 10,000,000 / 30 gives 333,333 ticks; a FRAME_RATE of 0
        /// throws DivideByZeroException.
        /// </summary>
        public static long FRAME_TIME_TICKS { get { return TimeSpan.TicksPerSecond / FRAME_RATE; } }
        /// <summary>
        /// Milliseconds; tFNGetRelay sleeps until this much time has passed since ping testing
        /// began.
        /// </summary>
        public static Int64 MIN_ELAPSE_BETWEEN_PING_TEST_AND_GET_RELAY = 2000;
    }
}
