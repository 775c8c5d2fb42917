/*
 * Measures one relay's latency on a background UDP thread that the constructor starts. The thread
 * sends PING_COUNT pings in turn, each carrying the SDK's room, its seat and the ping's index as
 * sequence and order id, and waits up to PING_TIMEOUT_MS for the matching echo. The slowest round
 * trip and the count of answers feed MaxPingConsiderLostRate. Finished turns true when the thread
 * ends, even after an exception.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using cs_relay;
using tsf4g_tdr_csharp;

namespace libLockstep
{
    /// <summary>
    /// Pings one candidate relay on a thread of its own: PING_COUNT PING_NTF packets, one after the
    /// other, each answered by the relay's echo or given up after PING_TIMEOUT_MS.
    /// </summary>
    internal class Pinger
    {
        private const int PING_COUNT = 4;
        private const int PING_TIMEOUT_MS = 300;

        private LockstepSDK sdk;
        private IPEndPoint target;
        /// <summary>
        /// Volatile because the ping thread writes it while callers poll Finished.
        /// </summary>
        private volatile bool finished;
        private uint maxPing;
        private int received;

        public bool Finished
        {
            get { return finished; }
        }

        /// <summary>
        /// Round-trip milliseconds of the slowest answer, scaled up by the share of lost pings; all
        /// lost gives uint.MaxValue.
        /// </summary>
        public uint MaxPingConsiderLostRate
        {
            // Example: a slowest answer of 50 ms with 2 of 4 answered gives 50 * 4 / 2 = 100; with
            // all 4 answered it stays 50.
            get { return received == 0 ? uint.MaxValue : (uint)(maxPing * PING_COUNT / received); }
        }

        public Pinger(LockstepSDK sdk, RelayAddr addr)
        {
            this.sdk = sdk;
            target = new IPEndPoint((long)addr.ulRelayIP, addr.wRelayPort);
            Thread thread = new Thread(TFNPing);
            // A background thread, so unfinished pinging does not keep the process alive.
            thread.IsBackground = true;
            thread.Start();
        }

        private void TFNPing()
        {
            try
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.Bind(new IPEndPoint(IPAddress.Any, 0));
                    byte[] buffer = new byte[1024];
                    for (int i = 0; i < PING_COUNT; i++)
                    {
                        CSPkg pkg = new CSPkg();
                        pkg.stHead.stRoomID = sdk.RoomID;
                        pkg.stHead.bSeatIdx = sdk.SelfSeatIndex;
                        pkg.stHead.dwSeqNo = (uint)i;
                        pkg.stHead.bCmd = (byte)CS_PKG_CMD.CS_CMD_PING_NTF;
                        pkg.stBody.stCSPingNtf = new CSPingNtf();
                        pkg.stBody.stCSPingNtf.iClientOrderID = i;
                        int len = 0;
                        pkg.pack(ref buffer, buffer.Length, ref len, CSPkg.CURRVERSION);
                        long sendTicks = DateTime.Now.Ticks;
                        socket.SendTo(buffer, len, SocketFlags.None, target);

                        // Waits only for what is left of this ping's budget, in microseconds:
                        // ticks are 100 ns, so elapsed ticks / 10 gives microseconds, and 120 ms
                        // elapsed leaves 300000 - 120000 = 180000. Any other packet is skipped and
                        // the wait resumes with the remainder.
                        while (socket.Poll((int)Math.Max(0, PING_TIMEOUT_MS * 1000 - (DateTime.Now.Ticks - sendTicks) / 10), SelectMode.SelectRead))
                        {
                            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                            len = socket.ReceiveFrom(buffer, ref from);
                            CSPkg echo = new CSPkg();
                            int used = 0;
                            // Only a cleanly unpacked PING_NTF echo with this round's order id
                            // counts, so a late echo of an earlier ping is dropped.
                            if (echo.unpack(ref buffer, len, ref used, CSPkg.CURRVERSION) == TdrError.ErrorType.TDR_NO_ERROR &&
                                echo.stHead.bCmd == (byte)CS_PKG_CMD.CS_CMD_PING_NTF && echo.stBody.stCSPingNtf.iClientOrderID == i)
                            {
                                maxPing = Math.Max(maxPing, (uint)((DateTime.Now.Ticks - sendTicks) / TimeSpan.TicksPerMillisecond));
                                received++;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure ends pinging early; the results gathered so far are kept and Finished
                // is still set.
                sdk.Logger.LogError("ping " + target + " failed: " + e.Message);
            }
            sdk.Logger.LogInfo("ping " + target + ": " + received + "/" + PING_COUNT + " answered, max " + maxPing + " ms");
            finished = true;
        }
    }
}
