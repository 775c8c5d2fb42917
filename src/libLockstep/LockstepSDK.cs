using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using cs_relay;

namespace libLockstep
{
    /// <summary>
    /// Client side of one lockstep match. Start selects a relay through the center server at
    /// Config.CENTER_SERVER_IP/PORT (or goes back to the relay of a saved snapshot when reconnecting)
    /// and logs in; Update pumps both connections and must be called often from one thread; that
    /// thread sends input with SendInput and takes frames in order with UpdateLockstep.
    /// </summary>
    public class LockstepSDK
    {
        public enum eStatus
        {
            Idle,
            Connecting,
            LoggedIn,
            Running,
            Finished,
            Error,
        }

        private const int INPUT_REDUNDANCE = 1;
        private const int LOGOUT_LINGER_MS = 100;

        private string bufferPath;
        private CenterServerConnection center;
        private RelayServerConnection relay;
        private ConnectionSnapshot snapshot;
        private bool logoutRequested;

        public readonly Logger Logger = new Logger();
        public byte SeatCount { get; private set; }
        public byte SelfSeatIndex { get; private set; }
        public RoomID RoomID { get; private set; }
        public eStatus Status { get; private set; }
        public ErrorID LastError { get; private set; }
        public int LastErrorParam { get; private set; }
        /// <summary>Number of the frame UpdateLockstep returned last; -1 before the first.</summary>
        public long FrameIndex { get; private set; }
        /// <summary>Frames ready in the buffer and the number it aims to keep, after the last UpdateLockstep.</summary>
        public ushort StockSize { get; private set; }
        public ushort StockSizeRecommend { get; private set; }

        /// <summary>Seconds since the relay's room started, from the server clock; never goes back.</summary>
        public double GameElapsedTime
        {
            get { return relay == null ? 0 : relay.GameElapsedTimeSinceFrameReceived; }
        }

        public RelayAddr RelayAddr
        {
            get { return relay == null ? null : relay.Addr; }
        }

        /// <param name="bufferPath">Folder for the frame buffer and snapshot files, ending with a separator.</param>
        public LockstepSDK(string bufferPath)
        {
            this.bufferPath = bufferPath;
            RoomID = new RoomID();
            FrameIndex = -1;
        }

        /// <summary>
        /// Starts the match of seat selfSeatIndex in room roomID, roomUserIDs holding one user id per
        /// seat. With reconnect, a saved snapshot of this room, seat and user leads straight back to
        /// its relay and its saved frames are kept.
        /// </summary>
        public void Start(uint roomID, byte selfSeatIndex, List<uint> roomUserIDs, bool reconnect)
        {
            RoomID room = new RoomID();
            room.nProject = Config.PROJECT_ID;
            room.dwID = roomID;
            RoomID = room;
            SelfSeatIndex = selfSeatIndex;
            SeatCount = (byte)roomUserIDs.Count;
            Status = eStatus.Connecting;

            snapshot = new ConnectionSnapshot(this, bufferPath);
            snapshot.Load();
            ConnSnapshot saved = snapshot.snapshot;
            bool resume = reconnect && snapshot.Valid() && saved.stRoomID.nProject == room.nProject && saved.stRoomID.dwID == roomID &&
                saved.bSelfSeatIndex == selfSeatIndex && saved.dwSelfUserID == roomUserIDs[selfSeatIndex];

            saved.stRoomID = room;
            saved.bSelfSeatIndex = selfSeatIndex;
            saved.dwSelfUserID = roomUserIDs[selfSeatIndex];
            saved.bRoomUserIDCount = SeatCount;
            saved.RoomUserID = roomUserIDs.ToArray();

            relay = new RelayServerConnection(this, bufferPath);
            relay.OnError = OnError;
            relay.OnLoginSuccess = OnLoginSuccess;
            relay.OnFirstFrame = OnFirstFrame;

            center = new CenterServerConnection(this);
            center.OnError = OnError;
            center.OnRelaySelected = OnRelaySelected;
            center.Init(Config.CENTER_SERVER_IP, Config.CENTER_SERVER_PORT);
            if (resume)
            {
                Logger.LogInfo("reconnecting to the relay of the saved snapshot");
                ConnectRelay(saved.stRelayAddr, true);
                return;
            }
            if (Config.ENABLE_BUFFERING && File.Exists(bufferPath + "frame_buffer.bin"))
            {
                // frames saved by an earlier match must not be taken for this one's
                File.Delete(bufferPath + "frame_buffer.bin");
            }
            center.BeginSelectRelay(roomID, Config.NEED_PING_TEST);
        }

        public void Update(double deltaTime)
        {
            if (center != null)
            {
                center.Update(deltaTime);
            }
            if (relay != null)
            {
                relay.Update(deltaTime);
            }
        }

        /// <summary>
        /// Sends the local input (at most 16 bytes). Call it every frame with the current input: it
        /// goes out again until the relay has it, and only while logged in.
        /// </summary>
        public void SendInput(byte[] data)
        {
            if (Status != eStatus.LoggedIn && Status != eStatus.Running)
            {
                return;
            }
            CSInput input = new CSInput();
            input.bByteCount = (byte)data.Length;
            input.szByte = (byte[])data.Clone();
            relay.Input(input, INPUT_REDUNDANCE);
        }

        /// <summary>
        /// The next frame in order (one CSInput per seat, in seat order), or null while the buffer
        /// is refilling.
        /// </summary>
        public CSFrame UpdateLockstep()
        {
            if (relay == null)
            {
                return null;
            }
            CSFrame frame;
            ushort resendCount, stockSize, stockSizeRecommend;
            relay.UpdateLockstep(out frame, out resendCount, out stockSize, out stockSizeRecommend);
            StockSize = stockSize;
            StockSizeRecommend = stockSizeRecommend;
            if (frame != null)
            {
                FrameIndex = frame.dwFrameNo;
            }
            return frame;
        }

        /// <summary>Leaves the room: reports the lag to the center and logs out of the relay.</summary>
        public void Logout()
        {
            if (relay != null && (Status == eStatus.LoggedIn || Status == eStatus.Running))
            {
                center.ReportLag(relay.Addr, relay.LagRecord_GameTotalSec, relay.LagRecord_LagTotalSec, relay.AVGPing_Total, relay.MaxPing);
                relay.Logout();
                logoutRequested = true;
                Status = eStatus.Finished;
            }
        }

        /// <summary>Closes both connections; a logout just requested gets a moment to go out first.</summary>
        public void Stop()
        {
            if (logoutRequested)
            {
                for (int waited = 0; waited < LOGOUT_LINGER_MS; waited += 10)
                {
                    Update(0.01);
                    Thread.Sleep(10);
                }
                logoutRequested = false;
            }
            if (center != null)
            {
                center.Shutdown();
                center = null;
            }
            if (relay != null)
            {
                relay.Shutdown();
            }
            if (Status != eStatus.Error)
            {
                Status = eStatus.Finished;
            }
        }

        private void OnRelaySelected(RelayAddr addr)
        {
            snapshot.snapshot.llConnectTicks = DateTime.Now.Ticks;
            snapshot.snapshot.stRelayAddr = addr;
            snapshot.Save();
            ConnectRelay(addr, false);
        }

        private void ConnectRelay(RelayAddr addr, bool isReconnect)
        {
            relay.Init(addr, isReconnect);
            relay.Login();
        }

        private void OnLoginSuccess()
        {
            Status = eStatus.LoggedIn;
        }

        private void OnFirstFrame()
        {
            if (Status == eStatus.LoggedIn)
            {
                Status = eStatus.Running;
            }
        }

        /// <summary>A kick with result 0 is the relay ending the room: the match is over.</summary>
        private void OnError(ErrorID err, int param)
        {
            LastError = err;
            LastErrorParam = param;
            Status = err == ErrorID.ERR_RELAY_KICK && param == MACROS_CS_RELAY.CSE_NO_ERROR ? eStatus.Finished : eStatus.Error;
            Logger.LogInfo("lockstep " + Status + ": " + err + " (" + param + ")");
        }
    }
}
