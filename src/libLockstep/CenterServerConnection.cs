/*
 * Selects a relay server for a room by talking to a center server over UDP. BeginSelectRelay asks
 * for candidate relays. The ping-target ack either creates one Pinger per relay and starts a
 * thread that polls until all have finished, then reports their pings, or skips testing and
 * requests a relay at once. The report ack starts a second thread that waits until a minimum time
 * has passed since pinging began, then requests a relay. The get-relay ack stores the relay and
 * raises OnRelaySelected. The pinger dictionary and the pending-report flag are shared between the
 * receive handler and the report thread under one reader-writer lock.
 */
using cs_relay;
using System.Threading;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using tsf4g_tdr_csharp;

namespace libLockstep
{
    internal class CenterServerConnection
    {
        /// <summary>
        /// The int carries the server's iResult code for failed acks, or 0 when the center server
        /// returned no relays.
        /// </summary>
        public delegate void Delegate_Error(ErrorID err, int param);
        public delegate void Delegate_OnRelaySelected(RelayAddr addr);

        LockstepSDK sdk;
        UDPSocket socket;
        Boolean needPingTest = true;
        /// <summary>
        /// Becomes true only after the ping-target request is sent, and false only on a successful
        /// get-relay ack, so it stays true after any error.
        /// </summary>
        Boolean connecting = false;
        public Boolean Connecting
        {
            get { return connecting; }
        }
        /// <summary>
        /// Holds one Pinger per relay address from the latest ping-target ack; it is read by the
        /// report thread while the receive handler may clear or refill it.
        /// </summary>
        Dictionary<RelayAddr, Pinger> dictPingOfRelays;
        /// <summary>
        /// Guards both dictPingOfRelays and pingReportPending.
        /// </summary>
        ReaderWriterLockSlim dictPingOfRelaysLocker;
        /// <summary>
        /// While true, the report thread keeps polling; clearing it under the write lock makes a
        /// running report thread exit on its next check.
        /// </summary>
        Boolean pingReportPending = false;
        /// <summary>
        /// Wall-clock milliseconds taken when pingers are created, later subtracted from the time
        /// the report ack arrives.
        /// </summary>
        Int64 pingStartTimeMS;

        UInt32 roomID;
        RelayAddr selectedRelay;

        /// <summary>
        /// Both callbacks are invoked directly from OnRecvPacket, on whatever thread the socket
        /// delivers packets.
        /// </summary>
        public Delegate_Error OnError;
        public Delegate_OnRelaySelected OnRelaySelected;

        /// <summary>
        /// The socket is created and subscribed here, but Init must run before BeginSelectRelay can
        /// send anything.
        /// </summary>
        public CenterServerConnection(LockstepSDK sdk)
        {
            this.sdk = sdk;
            this.dictPingOfRelays = new Dictionary<RelayAddr, Pinger>();
            this.dictPingOfRelaysLocker = new ReaderWriterLockSlim();

            socket = new UDPSocket(sdk);
            socket.OnRecvPacket += OnRecvPacket;
        }

        public void Init(string ip, int port)
        {
            // IPAddress.Parse throws a FormatException if ip is not a valid address string.
            socket.Init(new IPEndPoint(IPAddress.Parse(ip), port), 8192, 8192);
        }

        public void Shutdown()
        {
            socket.Free();
        }

        /// <summary>
        /// doPingTest is stored for the ack handler, which decides between pinging every relay and
        /// requesting a relay directly.
        /// </summary>
        public void BeginSelectRelay(UInt32 roomID, Boolean doPingTest)
        {
            sdk.Logger.LogInfo("start connect with roomid " + roomID);
            needPingTest = doPingTest;
            // Cleared under the same lock as the clear in OnRecvPacket.
            dictPingOfRelaysLocker.EnterWriteLock();
            // Resetting the flag before clearing stops any report thread left from an earlier
            // attempt from reporting the new, empty set.
            pingReportPending = false;
            dictPingOfRelays.Clear();
            dictPingOfRelaysLocker.ExitWriteLock();
            CSPkg packet = new CSPkg();
            packet.construct();
            packet.stBody.stCSPingTargetReq = new CSPingTargetReq();
            packet.stBody.stCSPingTargetReq.bRelayCountLimit = 16;
            packet.stBody.stCSPingTargetReq.bSeatCount = sdk.SeatCount;
            socket.SendPkg(packet, (byte)CS_PKG_CMD.CS_CMD_PING_TARGET_REQ);
            this.roomID = roomID;
            connecting = true;
        }

        /// <summary>
        /// Sends a one-way lag notification for a relay; OnRecvPacket handles no reply to it.
        /// </summary>
        public void ReportLag(RelayAddr addr, UInt32 gameTime, UInt32 lagTime, UInt32 avgPing, UInt32 maxPing)
        {
            CSPkg packet = new CSPkg();
            packet.stBody.stCSReportLagNtf = new CSReportLagNtf();
            packet.stBody.stCSReportLagNtf.dwGameTime = gameTime;
            packet.stBody.stCSReportLagNtf.dwLagTime = lagTime;
            packet.stBody.stCSReportLagNtf.dwAvgPing = avgPing;
            packet.stBody.stCSReportLagNtf.dwMaxPing = maxPing;
            packet.stBody.stCSReportLagNtf.stRelayAddr = addr;
            socket.SendPkg(packet, (byte)CS_PKG_CMD.CS_CMD_REPORT_LAG_NTF);
            sdk.Logger.LogInfo("reporting lag of " + addr + ", lagSec = " + lagTime + ", totalSec = " + gameTime + ", avgPing = " + avgPing + ", maxPing=" + maxPing);
        }

        public void Update(double deltaTime)
        {
            // deltaTime is not passed on; the socket's own Update does the work.
            socket.Update();
        }

        /// <summary>
        /// Dispatches on the command byte; any other command is ignored.
        /// </summary>
        void OnRecvPacket(CSPkg packet, Int64 recvTime)
        {
            if (packet.stHead.bCmd == (byte)(CS_PKG_CMD.CS_CMD_PING_TARGET_ACK))
            {
                // Drops pingers from an earlier ack so the Add calls below do not throw on keys
                // that are already present.
                if (dictPingOfRelays.Count > 0)
                {
                    sdk.Logger.LogInfo("ping target should only receive one time");
                    dictPingOfRelaysLocker.EnterWriteLock();
                    dictPingOfRelays.Clear();
                    dictPingOfRelaysLocker.ExitWriteLock();
                }

                CSPingTargetAck body = packet.stBody.stCSPingTargetAck;
                if (body.iResult == (Int32)(CS_PING_TARGET_RESULT.PING_TARGET_SUCCESS))
                {
                    if (body.bRelayAddrCount > 0)
                    {
                        if (needPingTest)
                        {
                            sdk.Logger.LogInfo(body.bRelayAddrCount + " relay fetched, start ping test");
                            // Ticks divided by TicksPerMillisecond gives whole milliseconds, e.g.
                            // 6,380,000 ticks becomes 638 ms.
                            pingStartTimeMS = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                            dictPingOfRelaysLocker.EnterWriteLock();
                            try
                            {
                                // The flag is raised under the same write lock that fills the
                                // dictionary, before the report thread starts, so its first check
                                // sees both.
                                pingReportPending = true;
                                for (Byte i = 0; i < body.bRelayAddrCount; ++i)
                                {
                                    RelayAddr addr = body.astRelayAddr[i];
                                    var pinger = new Pinger(sdk, addr);
                                    dictPingOfRelays.Add(addr, pinger);
                                }
                            }
                            finally
                            {
                                dictPingOfRelaysLocker.ExitWriteLock();
                            }
                            // Polling runs on its own thread so the receive path is never blocked
                            // while pingers finish.
                            Thread tPingReporter = new Thread(tFNPingReport);
                            tPingReporter.Start();
                        }
                        else
                        {
                            // Without a ping test the get-relay request goes out at once, with no
                            // minimum wait.
                            CSPkg directSelectPkg = new CSPkg();
                            directSelectPkg.stBody.stCSGetRelayReq = new CSGetRelayReq();
                            socket.SendPkg(directSelectPkg, (byte)CS_PKG_CMD.CS_CMD_GET_RELAY_REQ);
                            sdk.Logger.LogInfo("skip ping test, selecting relay directly...");
                        }
                    }
                    else
                    {
                        // An empty relay list is reported with param 0 and leaves connecting set.
                        OnError(ErrorID.ERR_CENTER_GET_PING_TARGET_EMPTY, 0);
                        sdk.Logger.LogError("no relay fetched!");
                    }
                }
                else
                {
                    OnError(ErrorID.ERR_CENTER_GET_PING_TARGET_FAILED, body.iResult);
                    sdk.Logger.LogError("get ping target error: " + body.iResult);
                }
            }
            else if (packet.stHead.bCmd == (byte)(CS_PKG_CMD.CS_CMD_REPORT_PING_ACK))
            {
                CSReportPingAck body = packet.stBody.stCSReportPingAck;
                if (body.iResult == (Int32)(CS_REPORT_PING_RESULT.REPORT_PING_SUCCESS))
                {
                    sdk.Logger.LogInfo("ping test finished, ready to select relay");
                    // Elapsed time is measured from pinger creation; e.g. 700 ms here makes
                    // tFNGetRelay sleep 1300 ms under the default 2000 ms minimum.
                    Int64 pingEndTimeMS = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                    Thread tGetRelayMinBlock = new Thread(tFNGetRelay);
                    tGetRelayMinBlock.Start(pingEndTimeMS - pingStartTimeMS);
                }
                else
                {
                    OnError(ErrorID.ERR_CENTER_ACK_PING_REPORT_FAILED, body.iResult);
                    sdk.Logger.LogError("ping test acknowledge failed: " + body.iResult);
                }
            }
            else if (packet.stHead.bCmd == (byte)(CS_PKG_CMD.CS_CMD_GET_RELAY_ACK))
            {
                CSGetRelayAck body = packet.stBody.stCSGetRelayAck;
                if (body.iResult == (Int32)(CS_GET_RELAY_RESULT.GET_RELAY_SUCCESS))
                {
                    selectedRelay = packet.stBody.stCSGetRelayAck.stRelayAddr;
                    OnRelaySelected(selectedRelay);
                    // relayIP is built only for the log line below.
                    IPAddress relayIP = new IPAddress((Int64)selectedRelay.ulRelayIP);
                    // Cleared only after OnRelaySelected returns.
                    connecting = false;
                    sdk.Logger.LogInfo("relay selected, addr=" + relayIP + ", port=" + selectedRelay.wRelayPort);
                }
                else
                {
                    OnError(ErrorID.ERR_CENTER_SELECT_RELAY_FAILED, body.iResult);
                    sdk.Logger.LogError("select relay failed: " + body.iResult);
                }
            }
        }

        /// <summary>
        /// Checks every 100 ms whether all pingers are done, then sends one report and stops. The
        /// dictionary is read under the lock.
        /// </summary>
        void tFNPingReport()
        {
            while (true)
            {
                // An upgradeable read lock shuts out writers, so BeginSelectRelay and the receive
                // handler wait until this pass releases it.
                dictPingOfRelaysLocker.EnterUpgradeableReadLock();
                if (!pingReportPending)
                {
                    dictPingOfRelaysLocker.ExitUpgradeableReadLock();
                    break;
                }
                // An empty dictionary is not treated as finished; the loop keeps sleeping and
                // rechecking.
                if (dictPingOfRelays.Count > 0)
                {
                    Boolean allFinished = true;
                    foreach (var kv in dictPingOfRelays)
                    {
                        var pinger = kv.Value;
                        if (!pinger.Finished)
                        {
                            allFinished = false;
                            break;
                        }
                    }

                    if (allFinished)
                    {
                        CSPkg reportPacket = new CSPkg();
                        reportPacket.construct();
                        reportPacket.stBody.stCSReportPingReq = new CSReportPingReq();

                        var pingReport = reportPacket.stBody.stCSReportPingReq;
                        // The array is sized to the relay count, but the loop below fills at most
                        // 16 entries, in dictionary order.
                        pingReport.astRelayPing = new RelayPing[dictPingOfRelays.Count()];
                        foreach (var kv in dictPingOfRelays)
                        {
                            if (pingReport.bRelayPingCount >= 16)
                            {
                                break;
                            }

                            pingReport.astRelayPing[pingReport.bRelayPingCount] = new RelayPing();
                            pingReport.astRelayPing[pingReport.bRelayPingCount].stRelayAddr = kv.Key;
                            // Each relay is reported with its Pinger's MaxPingConsiderLostRate
                            // value.
                            pingReport.astRelayPing[pingReport.bRelayPingCount].dwPing = kv.Value.MaxPingConsiderLostRate;
                            pingReport.bRelayPingCount++;
                        }
                        sdk.Logger.LogInfo(dictPingOfRelays.Count + " ping test finished, reporting...");
                        socket.SendPkg(reportPacket, (byte)CS_PKG_CMD.CS_CMD_REPORT_PING_REQ);
                        // Clearing the flag means a later start of this method, or any rerun,
                        // exits immediately unless a new ack raises it again.
                        pingReportPending = false;
                        dictPingOfRelaysLocker.ExitUpgradeableReadLock();
                        break;
                    }
                }

                dictPingOfRelaysLocker.ExitUpgradeableReadLock();
                // The sleep runs with the lock released so writers can get in between checks.
                Thread.Sleep(100);
            }
        }

        void tFNGetRelay(Object param)
        {
            // param is the boxed elapsed milliseconds passed to Thread.Start by the report-ack
            // handler.
            Int64 pingElapseMS = (Int64)param;
            if (pingElapseMS < Config.MIN_ELAPSE_BETWEEN_PING_TEST_AND_GET_RELAY)
            {
                // Only the shortfall is slept; e.g. 500 ms elapsed against a 2000 ms minimum gives
                // a 1500 ms sleep, and 2000 ms or more gives none.
                int time2Sleep = (int)(Config.MIN_ELAPSE_BETWEEN_PING_TEST_AND_GET_RELAY - pingElapseMS);
                Thread.Sleep(time2Sleep);
            }
            CSPkg getRelayReqPacket = new CSPkg();
            getRelayReqPacket.stBody.stCSGetRelayReq = new CSGetRelayReq();
            socket.SendPkg(getRelayReqPacket, (Byte)CS_PKG_CMD.CS_CMD_GET_RELAY_REQ);
            sdk.Logger.LogInfo("selecting relay...");
        }
    }
}
