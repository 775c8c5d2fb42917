/*
 * Drives one client's session with a relay server over a UDP socket. Login sends a login request,
 * and a successful acknowledgement marks the session logged in and asks for every frame after the
 * latest one already buffered. Frame-buffer packets feed the FrameBuffer. Resend replies carry
 * timestamps that give the one-way latency and the offset between the local and server clocks. The
 * owner calls Init, then Login, then Update regularly so queued packets get dispatched and pending
 * resend requests go out, while UpdateLockstep pulls frames and measures stall time. Logout
 * acknowledgements, kickouts and failed logins all end in Shutdown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using cs_relay;

namespace libLockstep {
    /// <summary>
    /// Packet callbacks are raised from inside socket.Update, which Update calls, so they run on
    /// the caller's thread and share these fields without locking.
    /// </summary>
    class RelayServerConnection {
		/* 协议命令号 */
		private const byte CMD_LOGIN_REQ = 22;
		private const byte CMD_LOGIN_ACK = 23;
		private const byte CMD_LOGOUT_REQ = 30;
		private const byte CMD_LOGOUT_ACK = 31;
		/// <summary>
		/// Commands from 100 up fall outside the socket's reliable set, so they get no timed
		/// resend; login and logout commands are below 100 and do.
		/// </summary>
		private const byte CMD_INPUT_NTF = 100;
		private const byte CMD_RESEND_NTF = 102;
		private const byte CMD_FRAMEBUF_NTF = 103;
		private const byte CMD_PING_NTF = 105;
		private const byte CMD_KICKOUT_NTF = 107;

		/* 输入命令最大字节数 */
		private const int MAX_INPUT_BYTE_COUNT = 16;
		/* 一次重传请求最多包含的区间数 */
		private const int MAX_RESEND_COUNT = 32;
		/* 心跳间隔, 单位: 秒 */
		private const double HEARTBEAT_INTERVAL = 2.0;
		/* 登录后首次强制重传的等待时间, 单位: Ticks */
		private const long FORCE_RESEND_FIRST_TIME_PERIOD = TimeSpan.TicksPerSecond;

        private LockstepSDK sdk;
        private UDPSocket socket;
        private FrameBuffer buffer;
        /// <summary>
        /// Sent in the login request as 1 or 0.
        /// </summary>
        private bool isReconnect;
        private RelayAddr addr;
        /// <summary>
        /// Set by Init and cleared by Shutdown; while it is false, Login, Logout, Input and Update
        /// return early.
        /// </summary>
        private bool inited;
        /// <summary>
        /// Set only when a login acknowledgement with result 0 arrives, and cleared by Logout or
        /// Shutdown; Update skips resend processing until it is set.
        /// </summary>
        private bool logined;

        // 延迟统计, 单位: 毫秒
        long avgPing_Latest = 0;
        /// <summary>
        /// Capped at 9, so once full each new sample weighs one tenth of avgPing_Latest, a running
        /// average that favours recent samples.
        /// </summary>
        uint avgPingCount_Latest = 0;
        /// <summary>
        /// Average over every sample; integer division drops the fraction each time.
        /// </summary>
        uint avgPing_Total = 0;
        uint avgPingCount_Total = 0;
        uint latestPing = 0; // 单向延迟
        uint maxPing = 0; // 单向延迟
        /// <summary>
        /// Zero means no sample yet, so the first resend reply always sets it; GameElapsedTime
        /// subtracts it from the server clock.
        /// </summary>
        uint minPing = 0; // 单向延迟

        // 游戏时间 */
		// GameElapsedTime = 当前本机时间 + this.diffGameElapsedTime - 本机和Relay-Server之间的延迟
        long diffGameElapsedTime = 0;

        // 上一次收到的CNT
        int latestSeqNoOfReceiving = 0;

		/* OnRelayError回调 */
		public delegate void Delegate_Error(ErrorID err, int param);
		public Delegate_Error OnError;

		/* 登录成功 */
		public delegate void Delegate_LoginSuccess();
		public Delegate_LoginSuccess OnLoginSuccess;

		/* first frame回调句柄 */		
		public delegate void Delegate_FirstFrameReceived();
		/// <summary>
		/// Makes OnFirstFrame fire once per instance; Shutdown does not reset it.
		/// </summary>
		private bool firstFrameReceived = false;
		public Delegate_FirstFrameReceived OnFirstFrame;

		
		/// <summary>
		/// Last input bytes seen by Input, allocated at MAX_INPUT_BYTE_COUNT on first use; only the
		/// first lastCmdDataLen bytes matter.
		/// </summary>
		private byte[] lastCmdData;
		private byte lastCmdDataLen;

		/* 强制重传 */
		private List<FrameBuffer.ResendRequest> resendRequests = new List<FrameBuffer.ResendRequest>();

		/* 本地与服务器时间差 */
		private long diffGameElapsedTimeWithRecv = System.Int64.MinValue;

		/* 上次获取时的时间值 */
		private long lastGameElapsedTime = System.Int64.MinValue;

		/* 最后一次输入改变时的CNT序号 */
		private int latestSeqNoOfInputChanging = -1;

		/* 复用的包对象 */
		private CSPkg inputPkg = new CSPkg();
		/// <summary>
		/// Reused by both the post-login resend request and DoResend.
		/// </summary>
		private CSPkg resendPkg = new CSPkg();

		/* 制作lag record, 第一个帧来了，就作为起始时间 */
		private DateTime lagRecordStartTime = DateTime.MinValue;
		/// <summary>
		/// MinValue means no stall is in progress; otherwise it is the time up to which the current
		/// stall has been counted.
		/// </summary>
		private DateTime lagRecordLatestLagTime = DateTime.MinValue;
		/// <summary>
		/// Total stall time added up by UpdateLockstep.
		/// </summary>
		private TimeSpan lagRecordLagTime = new TimeSpan();


		/* 外部访问量 */

		public RelayAddr Addr {
			get { return addr; }
		}
		public long AVGPing_Latest {
			get { return avgPing_Latest; }
		}
		public uint AVGPing_Total {
			get { return avgPing_Total; }
		}
		public uint LatestPing {
			get { return (uint)latestPing; }
		}
		public uint MaxPing {
			get { return (uint)maxPing; }
		}
		public uint MinPing {
			get { return (uint)minPing; }
		}
		/// <summary>
		/// Game time in ticks: the local clock shifted by the server offset, or an estimate from
		/// received frames until a resend reply has set that offset.
		/// </summary>
		public long GameElapsedTime {
			get {
                if (diffGameElapsedTime == 0)
                {
                    // 尚未收到服务器时间时，用已收到的帧号做一个估计推算

                    if (buffer.LatestRecvedFrameNo == -1)
                    {
                        return 0;
                    }
                    else
                    {
                        long streamElapsed = DateTime.Now.Ticks;
                        long inferTime = streamElapsed + diffGameElapsedTimeWithRecv;
                        // Game time implied by the newest frame: at 20 frames per second, frame 40
                        // maps to two seconds of ticks.
                        long bufferTime = buffer.LatestRecvedFrameNo * TimeSpan.TicksPerSecond / Config.FRAME_RATE;
                        // The stored offset starts at Int64.MinValue, so the first estimate always
                        // falls below bufferTime and anchors the offset there; after that the
                        // estimate runs with the local clock and jumps forward whenever frames
                        // arrive ahead of it.
                        if (inferTime < bufferTime)
                        {
                            diffGameElapsedTimeWithRecv = bufferTime - streamElapsed;
                            return bufferTime;
                        }
                        else
                        {
                            return inferTime;
                        }
                    }
                }
				// The smallest one-way latency, in milliseconds, is converted to ticks and
				// subtracted.
				return (long)(DateTime.Now.Ticks + diffGameElapsedTime - minPing * TimeSpan.TicksPerMillisecond);
			}
		}
		/// <summary>
		/// Returns seconds that never go backward: a lower reading after the offset is recomputed
		/// returns the previous maximum instead.
		/// </summary>
		public double GameElapsedTimeSinceFrameReceived {
			get {
				long diff = GameElapsedTime;
				// lastGameElapsedTime starts at Int64.MinValue, so the first reading is always
				// taken.
				if (diff > lastGameElapsedTime) {
					lastGameElapsedTime = diff;
				}
				return (double)lastGameElapsedTime / TimeSpan.TicksPerSecond;
			}
		}

		public FrameBuffer Buffer {
			get { return buffer; }
		}

		/* 制作lag record, 统计总游戏时间，这里总的游戏时间，是从第一个帧来到现在的时间 */
		public uint LagRecord_GameTotalSec
		{
			get {
				// Milliseconds since UpdateLockstep first returned a frame.
				uint gametime = (uint)((System.DateTime.Now - lagRecordStartTime).TotalMilliseconds);
				return gametime;
			}	
		}

		/* 制作lag record, 统计总的lag时间 */
		public uint LagRecord_LagTotalSec
		{
			get {
				// Total stall time in milliseconds.
				uint lagtime = (uint)lagRecordLagTime.TotalMilliseconds;
				return lagtime;
			}	
		}

		/// <summary>
		/// Connects socket packets to OnRecvPacket and creates the frame buffer; nothing is sent
		/// until Init and Login.
		/// </summary>
		public RelayServerConnection(LockstepSDK sdk, string bufferPath) {
			this.sdk = sdk;

			socket = new UDPSocket(sdk);
			socket.OnRecvPacket += OnRecvPacket;

			buffer = new FrameBuffer(sdk, bufferPath);
			buffer.OnGoodFrameReceived += OnGoodFrameRecieved;
		}


        public void Init(RelayAddr addr, bool isReconnect)
        {
            this.addr = addr;
            this.isReconnect = isReconnect;

            // The socket gets an 8 KB send buffer and a 1 MB receive buffer; its worker threads
            // start here, so packets can queue before Login.
            socket.Init(new System.Net.IPEndPoint((long)addr.ulRelayIP, (int)addr.wRelayPort), 1024 * 8, 1024 * 1024);
            buffer.LoadSavedFrames();

            inited = true;
        }
		
		
		/// <summary>
		/// Stops the socket and the buffer and clears both flags, so Init must run again before the
		/// next Login.
		/// </summary>
		public void Shutdown() {
			socket.Free();
			buffer.Shutdown();

			inited = false;
			logined = false;
		}


		/// <summary>
		/// Only sends the request. logined is set later, when the acknowledgement reaches
		/// OnRecvPacket, so a second call before that arrives sends a second request.
		/// </summary>
		public void Login()
        {
			if (!inited) {
                sdk.Logger.LogError("relay connection not inited");
				return;
			}

			if (logined) {
                sdk.Logger.LogError("relay already login, call logout before relogin");
				return;
			}

			CSPkg pkg = new CSPkg();

			pkg.stBody.stCSLoginReq = pkg.stBody.stCSLoginReq ?? new CSLoginReq();
			CSLoginReq req = pkg.stBody.stCSLoginReq;
			req.bFramePerSec = Config.FRAME_RATE;
			req.bSeatCount = sdk.SeatCount;

			req.bReconnect = (byte)(isReconnect ? 1 : 0);

			socket.SendPkg(pkg, CMD_LOGIN_REQ);
		}

		/// <summary>
		/// Clears logined at once without waiting for the acknowledgement; the acknowledgement
		/// handler then calls Shutdown.
		/// </summary>
		public void Logout()
        {
			if (!inited) {
                sdk.Logger.LogInfo("relay connection not inited");
				return;
			}

			if (!logined) {
                sdk.Logger.LogInfo("not login yet, don't need logout");
				return;
			}

            sdk.Logger.LogInfo("logout relay done");

			CSPkg pkg = new CSPkg();
			pkg.stBody.stCSLogoutReq = pkg.stBody.stCSLogoutReq ?? new CSLogoutReq();
			pkg.stBody.stCSLogoutReq.bMode = 0;
			socket.SendPkg(pkg, CMD_LOGOUT_REQ);

			logined = false;
		}

		/// <summary>
		/// Sends the caller's input only when something is worth sending. Command bytes keep being
		/// sent from the moment they change until a frame-buffer packet with an equal or higher
		/// sequence number arrives. Events always go out.
		/// </summary>
		public void Input(CSInput data, int redundance)
        {
			if (!inited) {
				sdk.Logger.LogError("relay connection not inited");
				return;
			}

			if (!logined) {
                sdk.Logger.LogError("not login yet, can't send anything");
				return;
			}

            // Input longer than MAX_INPUT_BYTE_COUNT bytes is rejected and only logged.
            if (data.bByteCount <= MAX_INPUT_BYTE_COUNT)
            {
                // 无事件，但命令集不一致的时候也发；包括无命令集，这种情况一般是初期初始化
                bool changed = false;
                // The first call always counts as a change.
                if (lastCmdData == null)
                {
                    lastCmdData = new byte[MAX_INPUT_BYTE_COUNT];
                    changed = true;
                }
                else if (lastCmdDataLen == data.bByteCount)
                {
                    for (int i = 0; i < data.bByteCount; i++)
                    {
                        if (data.szByte[i] != lastCmdData[i])
                        {
                            changed = true;
                            break;
                        }
                    }
                }
                else
                {
                    changed = true;
                }

                // 命令集变化了做下记录
                if (changed)
                {
					// 记录输入改变时，当前序号，注意发送之前记录
					latestSeqNoOfInputChanging = (int)socket.NextSeqNo;

					// 更新命令
					Array.Copy(data.szByte, lastCmdData, data.bByteCount);
					// lastCmdDataLen bounds the next comparison.
					lastCmdDataLen = data.bByteCount;
                }

				// 只发一次
				if (latestSeqNoOfInputChanging <= latestSeqNoOfReceiving) {
					// Drops the command bytes from this send, and the caller's CSInput object is
					// modified too. For example, a change recorded at sequence 50 stops being sent
					// once a frame-buffer packet with sequence 50 or more has arrived.
					data.bByteCount = 0;
				}

				// 不为空才发送
				if (data.bByteCount > 0 || data.bEventCount > 0) {
					// inputPkg is reused for every send, and its body points at the caller's data.
					CSPkg pkg = inputPkg;
					pkg.stBody.stCSInputNtf = pkg.stBody.stCSInputNtf ?? new CSInputNtf();
					pkg.stBody.stCSInputNtf.stCSInput = data;

					// Input commands are not reliable, so any protection against loss comes from
					// queuing redundance copies at send time.
					socket.SendPkg(pkg, CMD_INPUT_NTF, redundance);
					if (Config.ENABLE_DEBUG) {
						var visualString = string.Empty;
						pkg.stBody.stCSInputNtf.visualize(ref visualString, 0, '\t');
						sdk.Logger.LogDebug("send input: " + visualString);
					}
				} else {
					if (Config.ENABLE_DEBUG) {
						sdk.Logger.LogDebug("send input: skiped");
					}
				}
			} else {
                sdk.Logger.LogError("max input length is " + MAX_INPUT_BYTE_COUNT + ", but current input length is " + data.bByteCount);
			}
		}


		/// <summary>
		/// Pulls one frame from the buffer. A null frame counts as a stall, and the time between
		/// consecutive stalled calls is added to the lag total.
		/// </summary>
		public void UpdateLockstep(out CSFrame frame, out ushort resendCount, out ushort stockSize, out ushort stockSizeRecommend, bool repeatStateInput = false) {
			buffer.Output(out frame, out resendCount, repeatStateInput);
			stockSize = buffer.StockSize;
			stockSizeRecommend = buffer.StockSizeRecommend;


			/* 制作lag record, 统计卡顿信息 */
			if (frame == null) {
				// lag hit ...
				if (lagRecordStartTime != DateTime.MinValue) {
					// The first null frame only starts the stall clock; later ones add the time
					// since the previous call. Example: null at 0 ms and at 16 ms, then a frame at
					// 33 ms, adds 16 + 17 = 33 ms.
					if (lagRecordLatestLagTime == DateTime.MinValue) {
						lagRecordLatestLagTime = System.DateTime.Now;
					} else {
						lagRecordLagTime += (System.DateTime.Now - lagRecordLatestLagTime);
						lagRecordLatestLagTime = System.DateTime.Now;
					}
				}
			} else {
				// normal
				if (lagRecordStartTime == DateTime.MinValue) {
					// Stalls before the first frame are not counted, because the start time is
					// still MinValue until this point.
					lagRecordStartTime = System.DateTime.Now;
				} else {
					// A frame ends any stall in progress and adds the time since the last stalled
					// call.
					if (lagRecordLatestLagTime != DateTime.MinValue) {
						lagRecordLagTime += (System.DateTime.Now - lagRecordLatestLagTime);
						lagRecordLatestLagTime = DateTime.MinValue;
					}
				}
			}

			if (Config.ENABLE_DEBUG) {
				sdk.Logger.LogDebug(buffer.BufferSnapshotStr);
			}
		}

		/* 强制重传全靠这个函数 */
		public void Update(double deltaTime) {
			if (!inited) {
				return;
			}

			// The socket is serviced even before login, so the login acknowledgement can reach
			// OnRecvPacket.
			socket.Update();
			if (!logined) {
				return;
			}

			ProcessResend();
		}

		/// <summary>
		/// Dispatches on the command byte. Every branch returns, so one packet goes through one
		/// branch, and commands not listed here are ignored.
		/// </summary>
		private void OnRecvPacket(CSPkg packet, long recvTime) {
			if (packet.stHead.bCmd == CMD_FRAMEBUF_NTF) {
				CSFrameBufNtf frameBufNtf = packet.stBody.stCSFrameBufNtf;
				buffer.Input(frameBufNtf, recvTime);
				if (Config.ENABLE_DEBUG) {
					sdk.Logger.LogDebug(buffer.BufferSnapshotStr);
				}

				if (!firstFrameReceived) {
					OnFirstFrame();
					firstFrameReceived = true;
				}

				// Only ever increases, so a late older packet does not lower it; Input compares it
				// with the sequence number recorded at the last input change.
				if (packet.stHead.dwSeqNo > latestSeqNoOfReceiving) {
					latestSeqNoOfReceiving = (int)packet.stHead.dwSeqNo;
				}
                return;
            }

            if (packet.stHead.bCmd == CMD_LOGIN_ACK) {
                CSLoginAck returnVal = packet.stBody.stCSLoginAck;
                if (returnVal.iResult == 0) {
                    // OnLoginSuccess runs before logined is set.
                    OnLoginSuccess();

                    logined = true;

                    CSPkg pkg = resendPkg;

                    pkg.stBody.stCSResendNtf = pkg.stBody.stCSResendNtf ?? new CSResendNtf();
                    var resendNtf = pkg.stBody.stCSResendNtf;
                    resendNtf.llTicks = System.DateTime.Now.Ticks;
                    resendNtf.llServerTicks = 0;
                    resendNtf.bCSResendCount = 1;

                    // the first time
                    resendNtf.astCSResend[0].dwFrameNo = (uint)(buffer.LatestRecvedFrameNo + 1);
                    resendNtf.astCSResend[0].dwFrameCount = (uint)int.MaxValue;

                    // Resend requests are not reliable commands, so the socket does not resend
                    // this on a timer.
                    socket.SendPkg(pkg, CMD_RESEND_NTF);
                    // Pushes the buffer's force-resend timestamp one second ahead of now.
                    buffer.LastReceiveTimeForForceResend = DateTime.Now.Ticks + FORCE_RESEND_FIRST_TIME_PERIOD;
                    sdk.Logger.LogInfo("login relay done");
                } else {
                    OnError(ErrorID.ERR_RELAY_LOGIN_FAILED, 0);
                    sdk.Logger.LogError("login relay failed: " + returnVal.iResult);
                    // A failed login reports the error and then stops the connection.
                    this.Shutdown();
                }
                return;
            }

            if (packet.stHead.bCmd == CMD_LOGOUT_ACK)
            {
                CSLogoutAck logoutAck = packet.stBody.stCSLogoutAck;
                if (logoutAck.iResult == 0)
                {
                    logined = false;
                    sdk.Logger.LogInfo("logout relay done");
                }
                else
                {
                    sdk.Logger.LogError("logout relay failed.(WTF?!): " + logoutAck.iResult);
                }
                // Shutdown runs whatever the logout result is.
                this.Shutdown();
                return;
            }
			
			if (packet.stHead.bCmd == CMD_KICKOUT_NTF) {
				CSKickoutNtf kickOutNtf = packet.stBody.stCSKickoutNtf;
				// The kickout result code is passed on as the error parameter before shutdown.
				OnError(ErrorID.ERR_RELAY_KICK, kickOutNtf.iResult);
				this.Shutdown();
                return;
			}

			/* 心跳不定时会来，用于计算延迟和时间差 */
			if (packet.stHead.bCmd == CMD_RESEND_NTF) {
				// The arithmetic below treats the reply as carrying the client's send ticks back,
				// plus the server time in milliseconds.
				CSResendNtf resendAck = packet.stBody.stCSResendNtf;
				long currTime = System.DateTime.Now.Ticks;
				
				// equals (currTime - resendAck.llTicks) / 2
				latestPing = (uint)((currTime - resendAck.llTicks) / TimeSpan.TicksPerMillisecond / 2);

				bool isMinForThisPeriod = false;
				// system time latest udpate
				if (minPing == 0 || minPing > latestPing) 
				{
					// A new minimum always resets the clock offset.
					minPing = latestPing;
					isMinForThisPeriod = true;
				}
                
				// equals resendAck.llServerTicks - (currTime + resendAck.llTicks) / 2
				long serverToLocalDiffTicks = resendAck.llServerTicks * TimeSpan.TicksPerMillisecond - resendAck.llTicks / 2 - currTime / 2;

				// A sample that is not a new minimum replaces the offset only when the current
				// offset places the server stamp outside the interval between the send and receive
				// times.
				if (isMinForThisPeriod) 
				{
					diffGameElapsedTime = serverToLocalDiffTicks;
				}
				else if (currTime +  diffGameElapsedTime <= resendAck.llServerTicks * TimeSpan.TicksPerMillisecond ||
				    resendAck.llTicks + diffGameElapsedTime >= resendAck.llServerTicks * TimeSpan.TicksPerMillisecond) {
					diffGameElapsedTime = serverToLocalDiffTicks;//最小游戏与实际不一致时修正
				}

				// equals ((avg * count) + latest) / (count + 1)
				avgPing_Latest = (long)(avgPing_Latest * avgPingCount_Latest + latestPing) / (avgPingCount_Latest + 1);
				if (avgPingCount_Latest < 9) {
					avgPingCount_Latest++;
				}

				// equals ((avg * count) + latest) / (count + 1)
				avgPing_Total = (uint)((avgPing_Total * avgPingCount_Total + latestPing) / (avgPingCount_Total + 1));
				avgPingCount_Total++;

				if (maxPing < latestPing) {
					maxPing = latestPing;
				}
                return;
            }
		}

		private void OnGoodFrameRecieved(CSFrame goodFrame, long recvTime) {
            
		}

		/* 强制重传 */
		private void ProcessResend() {
			// Fills the reused list with the buffer's pending requests; DoResend sends them and
			// clears the list.
			buffer.FetchResendRequests(ref resendRequests);
			DoResend(resendRequests);
		}
		/* 定时发心跳用于同步本地时间与服务器时间的*/
		private double accTimeForPing = 0;
		private void ProcessHeartbeat(double deltaTime) {
			accTimeForPing += deltaTime;
			if (accTimeForPing > HEARTBEAT_INTERVAL) {
				accTimeForPing = 0;
				CSPkg pkg = new CSPkg();
				
				pkg.stBody.stCSPingNtf = pkg.stBody.stCSPingNtf ?? new CSPingNtf();
				pkg.stBody.stCSPingNtf.iClientOrderID = 0;

				socket.SendPkg(pkg, CMD_PING_NTF);
			}
		}

		/* 强制重传 */
		private void DoResend(List<FrameBuffer.ResendRequest> resendRequests) {
			// Nothing is sent when there are no requests, but the list is still cleared below.
			if (resendRequests.Count > 0) {
				CSPkg pkg = resendPkg;
				
				pkg.stBody.stCSResendNtf = pkg.stBody.stCSResendNtf ?? new CSResendNtf();
				var resendNtf = pkg.stBody.stCSResendNtf;
				resendNtf.llTicks = System.DateTime.Now.Ticks;
				resendNtf.llServerTicks = 0;
				resendNtf.bCSResendCount = 0;

				// A new array sized to all requests, but at most MAX_RESEND_COUNT entries are
				// filled; bCSResendCount says how many are valid.
				resendNtf.astCSResend = new CSResend[resendRequests.Count];
				for (int i = 0; i < resendRequests.Count; i++) {
					var request = resendRequests[i];
				    if (resendNtf.bCSResendCount < MAX_RESEND_COUNT) {
				        var r = new CSResend();
				        r.dwFrameNo = request.start;
				        r.dwFrameCount = request.count;
				        resendNtf.astCSResend[resendNtf.bCSResendCount] = r;
				        resendNtf.bCSResendCount++;
				    } else {
				        break;
				    }
				}

				// Resend replies come back through the heartbeat branch of OnRecvPacket, which
				// uses them for latency and offset.
				socket.SendPkg(pkg, CMD_RESEND_NTF);

				if (Config.ENABLE_DEBUG) {
					var builder = new StringBuilder();
					builder.Append("Request resend :");
					for (int i = 0; i < resendRequests.Count; i++) {
						var request = resendRequests[i];
					    if (resendNtf.bCSResendCount >= MAX_RESEND_COUNT) {
					        break;
					    }
						builder.Append("[start=");
						builder.Append(request.start);
						builder.Append(", count = ");
						builder.Append(request.count);
						builder.Append("]");
					}
					sdk.Logger.LogDebug(builder.ToString());
				}
			}
			// Clearing leaves the list ready for the next FetchResendRequests.
			resendRequests.Clear();
		}
    }
}
