/*
 * Treats every command number below 100 as reliable, tracked for timed resending.
 */
namespace cs_relay
{
    internal class ProtocolHelper
    {
        public static bool IsReliableUDP(int cmd) { return cmd < 100; }
    }
}
