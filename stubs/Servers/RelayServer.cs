// Stand-in for the lockstep center and relay servers (UDP on loopback): the center hands out this
// relay; the relay logs seats in, sends frames at the room's frame rate carrying every seat's latest
// input, answers resend requests with its clock and the frames asked for, echoes pings, and ends a
// room after WinTime or when all its seats logged out.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using cs_relay;
using tsf4g_tdr_csharp;

namespace Servers
{
    public class RelayServer
    {
        private class Seat
        {
            public EndPoint endPoint;
            public bool loggedIn;
            public bool loggedOut;
            public byte[] input = new byte[0];
            public uint inputSeqNo;

            public bool Active
            {
                get { return loggedIn && !loggedOut; }
            }
        }

        private class Room
        {
            public short project;
            public uint id;
            public Seat[] seats;
            public int frameRate;
            public Stopwatch clock = Stopwatch.StartNew();
            public List<byte[]> frames = new List<byte[]>();   // each frame as FRAME_BUF_NTF carries it (Encode)
            public bool over;
        }

        private readonly object sync = new object();
        private readonly Dictionary<uint, Room> rooms = new Dictionary<uint, Room>();
        private readonly HashSet<uint> framesToDrop = new HashSet<uint>();
        private Socket center;
        private Socket relay;
        private volatile bool running;
        private readonly List<Thread> threads = new List<Thread>();

        /// <summary>Frames are encoded compressed in FrameDecoder's format when made; false makes them as packed.</summary>
        public bool Compress = true;
        /// <summary>Time after which a room ends: its seats get KICKOUT_NTF with result 0.</summary>
        public TimeSpan WinTime = TimeSpan.FromMinutes(30);
        public int CenterPort { get; private set; }
        public int RelayPort { get; private set; }
        /// <summary>Frames left out of the regular sends by DropFrameOnce so far.</summary>
        public int DroppedFrames { get; private set; }

        /// <param name="centerPort">UDP port of the center on 127.0.0.1; 0 = any free port.</param>
        /// <param name="relayPort">UDP port of the relay on 127.0.0.1; 0 = any free port.</param>
        public void Start(int centerPort = 0, int relayPort = 0)
        {
            center = Bind(centerPort);
            relay = Bind(relayPort);
            CenterPort = ((IPEndPoint)center.LocalEndPoint).Port;
            RelayPort = ((IPEndPoint)relay.LocalEndPoint).Port;
            running = true;
            threads.Add(new Thread(() => Receive(center, OnCenter)));
            threads.Add(new Thread(() => Receive(relay, OnRelay)));
            threads.Add(new Thread(Tick));
            foreach (Thread t in threads)
            {
                t.IsBackground = true;
                t.Start();
            }
        }

        public void Stop()
        {
            running = false;
            foreach (Thread t in threads)
            {
                t.Join();
            }
            threads.Clear();
            center.Close();
            relay.Close();
        }

        /// <summary>The next regular send of frame frameNo (to every seat) is left out; resend still has it.</summary>
        public void DropFrameOnce(uint frameNo)
        {
            lock (sync)
            {
                framesToDrop.Add(frameNo);
            }
        }

        public bool IsLoggedIn(uint roomID, int seat)
        {
            lock (sync)
            {
                Room room;
                return rooms.TryGetValue(roomID, out room) && seat < room.seats.Length && room.seats[seat].Active;
            }
        }

        public bool IsRoomOver(uint roomID)
        {
            lock (sync)
            {
                Room room;
                return rooms.TryGetValue(roomID, out room) && room.over;
            }
        }

        private static Socket Bind(int port)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(IPAddress.Loopback, port));
            socket.ReceiveTimeout = 100;
            return socket;
        }

        private void Receive(Socket socket, Action<CSPkg, EndPoint> handle)
        {
            byte[] buffer = new byte[1024];
            while (running)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int len;
                try
                {
                    len = socket.ReceiveFrom(buffer, ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                CSPkg pkg = new CSPkg();
                int used = 0;
                if (pkg.unpack(ref buffer, len, ref used, CSPkg.CURRVERSION) == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    lock (sync)
                    {
                        handle(pkg, from);
                    }
                }
            }
        }

        private void OnCenter(CSPkg req, EndPoint from)
        {
            CSPkg ack = Reply(req);
            switch (req.stHead.bCmd)
            {
                case (byte)CS_PKG_CMD.CS_CMD_PING_TARGET_REQ:
                    ack.stBody.stCSPingTargetAck = new CSPingTargetAck();
                    ack.stBody.stCSPingTargetAck.iResult = (int)CS_PING_TARGET_RESULT.PING_TARGET_SUCCESS;
                    ack.stBody.stCSPingTargetAck.bRelayAddrCount = (byte)Math.Min(1, (int)req.stBody.stCSPingTargetReq.bRelayCountLimit);
                    ack.stBody.stCSPingTargetAck.astRelayAddr[0] = RelayAddress();
                    Send(center, ack, CS_PKG_CMD.CS_CMD_PING_TARGET_ACK, from);
                    break;
                case (byte)CS_PKG_CMD.CS_CMD_REPORT_PING_REQ:
                    ack.stBody.stCSReportPingAck = new CSReportPingAck();
                    ack.stBody.stCSReportPingAck.iResult = (int)CS_REPORT_PING_RESULT.REPORT_PING_SUCCESS;
                    Send(center, ack, CS_PKG_CMD.CS_CMD_REPORT_PING_ACK, from);
                    break;
                case (byte)CS_PKG_CMD.CS_CMD_GET_RELAY_REQ:
                    ack.stBody.stCSGetRelayAck = new CSGetRelayAck();
                    ack.stBody.stCSGetRelayAck.iResult = (int)CS_GET_RELAY_RESULT.GET_RELAY_SUCCESS;
                    ack.stBody.stCSGetRelayAck.stRelayAddr = RelayAddress();
                    Send(center, ack, CS_PKG_CMD.CS_CMD_GET_RELAY_ACK, from);
                    break;
            }
        }

        /// <summary>The client reads the address big-endian and hands it to IPAddress(long), so the
        /// value is the address bytes taken little-endian (127.0.0.1 goes out as 01 00 00 7F).</summary>
        private RelayAddr RelayAddress()
        {
            RelayAddr addr = new RelayAddr();
            addr.ulRelayIP = BitConverter.ToUInt32(IPAddress.Loopback.GetAddressBytes(), 0);
            addr.wRelayPort = (ushort)RelayPort;
            return addr;
        }

        private void OnRelay(CSPkg req, EndPoint from)
        {
            byte cmd = req.stHead.bCmd;
            int seatIdx = req.stHead.bSeatIdx;
            if (cmd == (byte)CS_PKG_CMD.CS_CMD_PING_NTF)
            {
                Send(relay, req, CS_PKG_CMD.CS_CMD_PING_NTF, from);
                return;
            }
            Room room;
            rooms.TryGetValue(req.stHead.stRoomID.dwID, out room);
            if (cmd == (byte)CS_PKG_CMD.CS_CMD_LOGIN_REQ)
            {
                CSLoginReq login = req.stBody.stCSLoginReq;
                if (room == null || (room.over && login.bReconnect == 0))
                {
                    room = new Room();
                    room.project = req.stHead.stRoomID.nProject;
                    room.id = req.stHead.stRoomID.dwID;
                    room.frameRate = login.bFramePerSec > 0 ? login.bFramePerSec : 30;
                    room.seats = new Seat[Math.Max(1, (int)login.bSeatCount)];
                    for (int i = 0; i < room.seats.Length; i++)
                    {
                        room.seats[i] = new Seat();
                    }
                    rooms[req.stHead.stRoomID.dwID] = room;
                }
                CSPkg loginAck = Reply(req);
                loginAck.stBody.stCSLoginAck = new CSLoginAck();
                if (room.over || seatIdx >= room.seats.Length || room.project != req.stHead.stRoomID.nProject)
                {
                    loginAck.stBody.stCSLoginAck.iResult = MACROS_CS_RELAY.CSE_OTHER_ERROR;
                }
                else
                {
                    room.seats[seatIdx].endPoint = from;
                    room.seats[seatIdx].loggedIn = true;
                    room.seats[seatIdx].loggedOut = false;
                }
                Send(relay, loginAck, CS_PKG_CMD.CS_CMD_LOGIN_ACK, from);
                return;
            }
            if (room == null || seatIdx >= room.seats.Length || room.project != req.stHead.stRoomID.nProject || !room.seats[seatIdx].loggedIn)
            {
                return;
            }
            Seat seat = room.seats[seatIdx];
            switch (cmd)
            {
                case (byte)CS_PKG_CMD.CS_CMD_INPUT_NTF:
                    CSInput input = req.stBody.stCSInputNtf.stCSInput;
                    if (req.stHead.dwSeqNo > seat.inputSeqNo && input.bByteCount > 0)
                    {
                        seat.inputSeqNo = req.stHead.dwSeqNo;
                        seat.input = new byte[input.bByteCount];
                        Array.Copy(input.szByte, seat.input, input.bByteCount);
                    }
                    break;
                case (byte)CS_PKG_CMD.CS_CMD_RESEND_NTF:
                    CSResendNtf resend = req.stBody.stCSResendNtf;
                    CSPkg echo = Reply(req);
                    echo.stBody.stCSResendNtf = new CSResendNtf();
                    echo.stBody.stCSResendNtf.llTicks = resend.llTicks;
                    echo.stBody.stCSResendNtf.llServerTicks = room.clock.ElapsedMilliseconds;
                    Send(relay, echo, CS_PKG_CMD.CS_CMD_RESEND_NTF, from);
                    for (int i = 0; i < resend.bCSResendCount; i++)
                    {
                        long first = resend.astCSResend[i].dwFrameNo;
                        SendFrames(room, seatIdx, first, first + resend.astCSResend[i].dwFrameCount - 1, false);
                    }
                    break;
                case (byte)CS_PKG_CMD.CS_CMD_LOGOUT_REQ:
                    seat.loggedOut = true;
                    CSPkg logoutAck = Reply(req);
                    logoutAck.stBody.stCSLogoutAck = new CSLogoutAck();
                    Send(relay, logoutAck, CS_PKG_CMD.CS_CMD_LOGOUT_ACK, from);
                    room.over = Array.TrueForAll(room.seats, s => !s.Active);
                    break;
            }
        }

        private void Tick()
        {
            while (running)
            {
                lock (sync)
                {
                    foreach (Room room in rooms.Values)
                    {
                        if (!room.over && room.clock.Elapsed >= WinTime)
                        {
                            room.over = true;
                            Kick(room);
                        }
                        if (room.over)
                        {
                            continue;
                        }
                        int first = room.frames.Count;
                        long due = (long)(room.clock.Elapsed.TotalSeconds * room.frameRate) + 1;
                        while (room.frames.Count < due)
                        {
                            room.frames.Add(Encode(MakeFrame(room)));
                        }
                        for (int s = 0; s < room.seats.Length && first < room.frames.Count; s++)
                        {
                            SendFrames(room, s, first, room.frames.Count - 1, true);
                        }
                        for (int no = first; no < room.frames.Count; no++)
                        {
                            if (framesToDrop.Remove((uint)no))
                            {
                                DroppedFrames++;
                            }
                        }
                    }
                }
                Thread.Sleep(2);
            }
        }

        private static CSFrame MakeFrame(Room room)
        {
            CSFrame frame = new CSFrame();
            frame.dwFrameNo = (uint)room.frames.Count;
            frame.bInputCount = (byte)room.seats.Length;
            frame.astInput = new CSInput[room.seats.Length];
            for (int i = 0; i < room.seats.Length; i++)
            {
                frame.astInput[i] = new CSInput();
                frame.astInput[i].bByteCount = (byte)room.seats[i].input.Length;
                if (room.seats[i].input.Length > 0)
                {
                    frame.astInput[i].szByte = room.seats[i].input;
                }
            }
            return frame;
        }

        private void Kick(Room room)
        {
            for (int s = 0; s < room.seats.Length; s++)
            {
                if (room.seats[s].Active)
                {
                    CSPkg kick = Packet(room.project, room.id, s, 0);
                    kick.stBody.stCSKickoutNtf = new CSKickoutNtf();
                    Send(relay, kick, CS_PKG_CMD.CS_CMD_KICKOUT_NTF, room.seats[s].endPoint);
                }
            }
        }

        /// <summary>Sends frames first..last that exist to a logged-in seat, as many per FRAME_BUF_NTF as fit;
        /// each head carries the seat's latest input seq, which the client takes as the input's ack.</summary>
        private void SendFrames(Room room, int seatIdx, long first, long last, bool regular)
        {
            if (!room.seats[seatIdx].Active)
            {
                return;
            }
            byte[] buf = new byte[MACROS_CS_RELAY.MAX_FRAME_BUF_SIZE];
            int used = 0;
            for (long no = Math.Max(0, first); no <= last && no < room.frames.Count; no++)
            {
                if (regular && framesToDrop.Contains((uint)no))
                {
                    continue;
                }
                byte[] bytes = room.frames[(int)no];
                if (used + bytes.Length > buf.Length)
                {
                    SendFrameBuf(room, seatIdx, buf, used);
                    used = 0;
                }
                Array.Copy(bytes, 0, buf, used, bytes.Length);
                used += bytes.Length;
            }
            if (used > 0)
            {
                SendFrameBuf(room, seatIdx, buf, used);
            }
        }

        private void SendFrameBuf(Room room, int seatIdx, byte[] buf, int used)
        {
            CSPkg pkg = Packet(room.project, room.id, seatIdx, room.seats[seatIdx].inputSeqNo);
            pkg.stBody.stCSFrameBufNtf = new CSFrameBufNtf();
            pkg.stBody.stCSFrameBufNtf.wCSFrameBufCount = (ushort)used;
            pkg.stBody.stCSFrameBufNtf.szCSFrameBuf = buf;   // packed by Send before buf is reused
            Send(relay, pkg, CS_PKG_CMD.CS_CMD_FRAME_BUF_NTF, room.seats[seatIdx].endPoint);
        }

        /// <summary>One frame as FRAME_BUF_NTF carries it: u16 little-endian length (bit 15 =
        /// compressed), then the packed CSFrame, compressed or not.</summary>
        private byte[] Encode(CSFrame frame)
        {
            byte[] packed = new byte[1024];
            int len = 0;
            frame.pack(ref packed, packed.Length, ref len, CSFrame.CURRVERSION);
            byte[] body = Compress ? Nibbles(packed, len) : packed;
            int bodyLen = Compress ? body.Length : len;
            byte[] bytes = new byte[2 + bodyLen];
            bytes[0] = (byte)bodyLen;
            bytes[1] = (byte)((bodyLen >> 8) | (Compress ? 0x80 : 0));
            Array.Copy(body, 0, bytes, 2, bodyLen);
            return bytes;
        }

        /// <summary>FrameDecoder's format, high nibble first: 0-11 as is; 12,x = 12+x; 13,x = 28+x;
        /// 14,hi,lo = any byte; 15,x = x+2 zeros; an odd count ends with a 15.</summary>
        private static byte[] Nibbles(byte[] data, int len)
        {
            List<int> n = new List<int>();
            for (int i = 0; i < len; i++)
            {
                int v = data[i];
                int run = 0;
                while (v == 0 && i + run < len && data[i + run] == 0 && run < 17)
                {
                    run++;
                }
                if (run > 1)
                {
                    n.Add(15);
                    n.Add(run - 2);
                    i += run - 1;
                }
                else if (v < 12)
                {
                    n.Add(v);
                }
                else if (v < 28)
                {
                    n.Add(12);
                    n.Add(v - 12);
                }
                else if (v < 44)
                {
                    n.Add(13);
                    n.Add(v - 28);
                }
                else
                {
                    n.Add(14);
                    n.Add(v >> 4);
                    n.Add(v & 0xF);
                }
            }
            if (n.Count % 2 == 1)
            {
                n.Add(15);
            }
            byte[] bytes = new byte[n.Count / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)((n[2 * i] << 4) | n[2 * i + 1]);
            }
            return bytes;
        }

        private static CSPkg Packet(short project, uint roomID, int seatIdx, uint seqNo)
        {
            CSPkg pkg = new CSPkg();
            pkg.stHead.stRoomID.nProject = project;
            pkg.stHead.stRoomID.dwID = roomID;
            pkg.stHead.bSeatIdx = (byte)seatIdx;
            pkg.stHead.dwSeqNo = seqNo;
            return pkg;
        }

        /// <summary>A reply echoes the request's room, seat and seq (the client matches acks by seq).</summary>
        private static CSPkg Reply(CSPkg req)
        {
            return Packet(req.stHead.stRoomID.nProject, req.stHead.stRoomID.dwID, req.stHead.bSeatIdx, req.stHead.dwSeqNo);
        }

        private static void Send(Socket socket, CSPkg pkg, CS_PKG_CMD cmd, EndPoint to)
        {
            pkg.stHead.bCmd = (byte)cmd;
            byte[] data = new byte[1024];
            int used = 0;
            if (pkg.pack(ref data, data.Length, ref used, CSPkg.CURRVERSION) == TdrError.ErrorType.TDR_NO_ERROR)
            {
                try
                {
                    socket.SendTo(data, used, SocketFlags.None, to);
                }
                catch (SocketException)
                {
                }
            }
        }
    }
}
