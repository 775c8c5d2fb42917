/*
 * Sends and receives relay packets over one UDP socket using two background threads. SendPkg
 * stamps each packet with room, seat, command and a rising sequence number, then queues the packed
 * bytes. The sender thread drains the queue and re-queues reliable packets every 200 ms until a
 * reliable reply with the same sequence number arrives. The receiver thread unpacks datagrams for
 * this room into a locked list, and the caller's Update hands them to OnRecvPacket on the caller's
 * thread. Init must run before any send; Free stops both loops.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System;
using System.Collections.Generic;
using cs_relay;
using tsf4g_tdr_csharp;

namespace libLockstep
{
	/* 用于收发UDP包 */
	public class UDPSocket
	{
		public delegate void Delegate_OnRecvPacket(CSPkg packet, long recvTime);
		/// <summary>
		/// Raised from Update with the packet and its local receive time in ticks.
		/// </summary>
		public Delegate_OnRecvPacket OnRecvPacket;	/* 有新的可用包 */

        /// <summary>
        /// Byte totals summed across every instance, updated from the worker threads.
        /// </summary>
        public static long PACKET_SEND = 0L;
        public static long PACKET_RECV = 0L;

		/// <summary>
		/// A packed reliable packet and the tick count of its last send, used for the 200 ms resend
		/// timer.
		/// </summary>
		private class ResendUnit {
			public byte[] packedData;
			public long sendtime;
		}
		/// <summary>
		/// A received package paired with its local arrival ticks.
		/// </summary>
		private struct CSPkgAndTime
		{
			public CSPkg pkg;
			public long time;
		}

		private LockstepSDK sdk;

		private Socket socket;
		private IPEndPoint targetEndPoint;
		private const int MAX_PACKET_SIZE = 1024;
		/// <summary>
		/// Shared by every SendPkg call for packing; the bytes are copied out before queuing.
		/// </summary>
		private byte[] packBuffer = new byte[MAX_PACKET_SIZE];
		
		private Thread tSender;
		private Thread tReceiver;
		/// <summary>
		/// Both worker loops run while this is true.
		/// </summary>
		private bool working;

		/* 发送队列 */
		private List<byte[]> sendBuffer;
		private ReaderWriterLockSlim sendBufferLocker;

		/* 用于核查队列的循环重发, 这个队列元素数量很小，所以用dictionary索引 */
		private Dictionary<uint, ResendUnit> dictResendBuffer;
		/// <summary>
		/// Guards dictResendBuffer, which SendPkg, the sender thread and the receiver thread all
		/// touch.
		/// </summary>
		private ReaderWriterLockSlim dictResendBufferLocker;

		/* 下一个发送包的序列号 */
		private uint sendSeqNo = 1;

		/* 读出的CSPkg包队列 */
		private List<CSPkgAndTime> lstProtocolPkgs;
		private ReaderWriterLockSlim lstProtocolPkgsLocker;
		/// <summary>
		/// Used only by the receiver thread.
		/// </summary>
		private byte[] readedData = new byte[MAX_PACKET_SIZE];


		/* 外部访问量 */

		public EndPoint RemoteEndPoint {
			get {
				return socket.RemoteEndPoint;
			}
		}
		/// <summary>
		/// The sequence number the next SendPkg will use; RelayServerConnection reads it before
		/// sending input.
		/// </summary>
		public uint NextSeqNo {
			get {
				return sendSeqNo;
			}
		}
		

		public UDPSocket(LockstepSDK sdk) {
			this.sdk = sdk;
		}

		/* 在windows首次发送会报断线错误，这是Windows的一个已知问题，可以使用SIO_UDP_CONNRESET忽略 */
		public void Init(IPEndPoint epTarget, int sendBufferSize, int recvBufferSize) {
			sendBuffer = new List<byte[]>();
			sendBufferLocker = new ReaderWriterLockSlim();

			socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			socket.SendBufferSize = sendBufferSize;
			socket.ReceiveBufferSize = recvBufferSize;

			// Binds to any local address on a port chosen by the system.
			socket.Bind(new IPEndPoint(IPAddress.Any, 0));
			if (Environment.OSVersion.Platform == PlatformID.Win32NT ||
				Environment.OSVersion.Platform == PlatformID.Win32Windows ||
				Environment.OSVersion.Platform == PlatformID.Win32S) {
				// windows下UDP实现方式bug处理，如果不调用，会产生错误10054: https://msdn.microsoft.com/en-us/library/windows/desktop/ee417463(v=vs.85).aspx
				const uint IOC_IN = 0x80000000;
				const uint IOC_VENDOR = 0x18000000;
				const uint SIO_UDP_CONNRESET = IOC_IN + IOC_VENDOR + 12;
				socket.IOControl(unchecked((int)SIO_UDP_CONNRESET), new byte[] { Convert.ToByte(false) }, null);
			}
			/* 指定目标 */
			targetEndPoint = epTarget;

			/* 启动线程 */
			lstProtocolPkgs = new List<CSPkgAndTime>();
			lstProtocolPkgsLocker = new ReaderWriterLockSlim();
			dictResendBuffer = new Dictionary<uint, ResendUnit>();
			dictResendBufferLocker = new ReaderWriterLockSlim();
			// Must be true before the threads start, or their loops would exit at once.
			working = true;
			tReceiver = new Thread(TFNRecv);
			tReceiver.Start();
			tSender = new Thread(TFNSend);
			tSender.Start();
		}
		/// <summary>
		/// The threads are not joined; each leaves its loop at its next check of working.
		/// </summary>
		public void Free() {
			working = false;
			/* 还有数据会被直接扔掉！！ */
			try
			{
                // Any exception from closing is swallowed.
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
            }
            catch {
            }
		}
		/// <summary>
		/// Queues the array as given, under the write lock; the sender thread transmits it later.
		/// </summary>
		public void Send(byte[] data) {
			sendBufferLocker.EnterWriteLock();
			sendBuffer.Add(data);
			sendBufferLocker.ExitWriteLock();
		}


		/* 向Socket发送包 */
		public void SendPkg(CSPkg pkg, byte cmdID) {
			SendPkg(pkg, cmdID, 1);
		}
		/// <summary>
		/// Changes the passed package's header, so packages reused by callers get a fresh sequence
		/// number on each send.
		/// </summary>
		public void SendPkg(CSPkg pkg, byte cmdID, int redundance) {
			pkg.stHead.stRoomID = sdk.RoomID;
			pkg.stHead.bSeatIdx = sdk.SelfSeatIndex;
			pkg.stHead.bCheckCode = 0;
			pkg.stHead.bCmd = cmdID;
			// Post-increment, so the first packet carries 1.
			pkg.stHead.dwSeqNo = sendSeqNo++;


			if (Config.ENABLE_DEBUG) {
				var visualString = string.Empty;
				pkg.visualize(ref visualString, -1, '\n');
				sdk.Logger.LogDebug("sending packet...", ConsoleColor.DarkGreen);
				sdk.Logger.LogDebug(visualString, ConsoleColor.DarkGreen);
			}

			int noUse = 0;
			pkg.pack(ref packBuffer, MAX_PACKET_SIZE, ref noUse, CSPkg.CURRVERSION);

			// The copy is needed because packBuffer is reused, and this copy is also the one kept
			// for resending.
			byte[] data = new byte[noUse];
			Array.Copy(packBuffer, data, noUse);
            // The do-while queues at least one copy, even when redundance is zero or less;
            // redundance 3 queues three.
            do
                Send(data);
            while (--redundance > 0);

            // Keyed by sequence number; the entry stays until the receiver sees a reliable packet
            // with the same number.
            if (ProtocolHelper.IsReliableUDP(cmdID))
            {
                // 记录发送时间，用于超时重传
                var unit = new ResendUnit();
                unit.packedData = data;
                unit.sendtime = System.DateTime.Now.Ticks;
                dictResendBufferLocker.EnterWriteLock();
                dictResendBuffer[pkg.stHead.dwSeqNo] = unit;
                dictResendBufferLocker.ExitWriteLock();
        	}
			
        }


        /* 由外部调用，将内部队列的包从中取走 */
        public void Update()
        {
            // Count is checked without the lock; anything added after this is handled on a later
            // call.
            if (lstProtocolPkgs.Count > 0)
            {
                lstProtocolPkgsLocker.EnterReadLock();
                int handled = lstProtocolPkgs.Count;
                // The receiver needs the write lock to add packets, so the list cannot grow during
                // this loop, and callbacks run while the read lock is held.
                for (int i = 0; i < lstProtocolPkgs.Count; i++)
                {
                    var item = lstProtocolPkgs[i];

                    /* 识别我的包 */
                    if (item.pkg.stHead.stRoomID.dwID != sdk.RoomID.dwID ||
                        item.pkg.stHead.stRoomID.nProject != sdk.RoomID.nProject ||
                        item.pkg.stHead.bSeatIdx != sdk.SelfSeatIndex)
                    {
                        // Packets for another seat are skipped but still removed below.
                        sdk.Logger.LogError("pkg not mine, ignore it");
                        continue;
                    }

                    OnRecvPacket(item.pkg, item.time);
                }
                lstProtocolPkgsLocker.ExitReadLock();

                lstProtocolPkgsLocker.EnterWriteLock();
                // Only the packets delivered above are removed; later ones wait for the next
                // Update.
                lstProtocolPkgs.RemoveRange(0, handled);
                lstProtocolPkgsLocker.ExitWriteLock();
            }

        }


        private void TFNSend() {
			// Reliable packets unacknowledged for 200 ms are queued again.
			const long RESENT_TIME_IN_TICK = 200 * TimeSpan.TicksPerMillisecond;

			while (working) {
				/* 可靠包重发机制 */
				long nowticks = DateTime.Now.Ticks;
				// The write lock is taken because sendtime is updated during the scan.
				dictResendBufferLocker.EnterWriteLock();
				var itBeg = dictResendBuffer.GetEnumerator();

				while (itBeg.MoveNext())
				{
                    var itType = itBeg.Current;

                    // Resent packets restart their timer, so an unacknowledged packet repeats
                    // every 200 ms until removed.
                    if (nowticks - itType.Value.sendtime > RESENT_TIME_IN_TICK) {
						Send(itType.Value.packedData);
						itType.Value.sendtime = nowticks;
					}
				}
				itBeg.Dispose();
				dictResendBufferLocker.ExitWriteLock();

				/* 网络发送 */
				if (sendBuffer.Count > 0) {
					sendBufferLocker.EnterReadLock();
					// Snapshot of the count, so packets queued while sending wait for the next
					// pass.
					int sent = sendBuffer.Count;
					for (int i = 0; i < sendBuffer.Count; i++) {
						byte[] sendingData = sendBuffer[i];

						try {
							socket.SendTo(sendingData, targetEndPoint);
							PACKET_SEND += sendingData.Length;

							if (Config.ENABLE_DEBUG) {
								sdk.Logger.LogDebug("socket send " + sendingData.Length + " bytes of data to [" + targetEndPoint.ToString() + "]", ConsoleColor.DarkGreen);
							}
						} catch (Exception e) {
							// A failed send is logged, and the packet is still removed with the
							// rest.
							sdk.Logger.LogError(e.ToString());
						}
					}

					sendBufferLocker.ExitReadLock();

					sendBufferLocker.EnterWriteLock();
					// Only the entries sent above are removed; later ones go on the next pass.
					sendBuffer.RemoveRange(0, sent);
					sendBufferLocker.ExitWriteLock();
				}

				// Sleeps 1 ms per pass so the loop does not spin at full speed.
				Thread.Sleep(1);
			}
		}
		private void TFNRecv() {
			while (working) {
				/* 接收的时，ref的一个新的EndPoint以记录来自哪个地址 */
				EndPoint ep = new IPEndPoint(IPAddress.Any, 0);
				int len = 0;
				try {
					/* 限制循环时间 */
					if (socket.Available > 0) {
						// Fills the shared readedData buffer; ep receives the sender's address.
						len = socket.ReceiveFrom(readedData, ref ep);
						PACKET_RECV += len;

						if (Config.ENABLE_DEBUG) {
							sdk.Logger.LogDebug("socket receive " + len + " bytes of data from [" + ep.ToString() + "]", ConsoleColor.DarkYellow);
						}
					}
				} catch (Exception e) {
					sdk.Logger.LogError(e.ToString());
				}

				if (len > 0) {
					CSPkg recv = new CSPkg();
					bool accepted = false;

				    int offset = 0;
				    var result = recv.unpack(ref readedData, len, ref offset, CSPkg.CURRVERSION);
				    // Only packets that unpack without error and match this room's project and ID
				    // are considered.
				    if (result == TdrError.ErrorType.TDR_NO_ERROR) {
				        if (recv.stHead.stRoomID.nProject == sdk.RoomID.nProject && recv.stHead.stRoomID.dwID == sdk.RoomID.dwID) {
				            if (Config.ENABLE_DEBUG) {
				                var visualString = string.Empty;
				                recv.visualize(ref visualString, -1, '\n');
				                sdk.Logger.LogDebug("receiving packet...", ConsoleColor.DarkYellow);
				                sdk.Logger.LogDebug(visualString, ConsoleColor.DarkYellow);
				            }
				            accepted = true;
				            /* 检查重传队列 */
				            if (ProtocolHelper.IsReliableUDP(recv.stHead.bCmd)) {
				                dictResendBufferLocker.EnterWriteLock();
				                if (!dictResendBuffer.Remove(recv.stHead.dwSeqNo)) {
				                    accepted = false;
				                }
				                dictResendBufferLocker.ExitWriteLock();
				            }
						} else {
						    sdk.Logger.LogError("error roomid");
						}
				    }

				    if (accepted) {
				        /* 更新协议 */
				        var pair = new CSPkgAndTime();
						pair.pkg = recv;
						// The time is stamped here, when the packet is queued, not when Update
						// delivers it.
						pair.time = DateTime.Now.Ticks;
						lstProtocolPkgsLocker.EnterWriteLock();
						lstProtocolPkgs.Add(pair);
						lstProtocolPkgsLocker.ExitWriteLock();
				    }
				}

				Thread.Sleep(1);
			}
		}

	}
}
